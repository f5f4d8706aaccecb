namespace CS_BlindAtributes
{
    /// <summary>
    /// The per-row attribute holder each DataPart creates; nothing in the repo reads a member of it.
    /// </summary>
    public class BlindAtributes
    {
    }//end_Class_BlindAtributes
}//end_CS_BlindAtributes
