/*
 * Bundles a shape, a count, start and end hook data, a grade, a finish, a diameter and a mark into
 * one object; the constructor sets them all once and the properties hand them back unchanged.
 */
using Tekla.Structures.Model;


/// <summary>
/// Outside code can read every value, but only this class or a subclass can replace one, since each
/// setter is protected.
/// </summary>
internal class RebarHookSet
{
    private RebarWire shape;
    private int quantity;
    private RebarHookData startHook;
    private RebarHookData endHook;
    private string grade;
    private string finish;
    private int diameter;
    private string mark;

    public RebarWire Shape 
    {

        get { return shape; }

        protected set { shape = value; }
    }


    public int Quantity 
    {

        get { return quantity; }

        protected set { quantity = value; }
    }


    public RebarHookData StartHook 
    {

        get { return startHook; }

        protected set { startHook = value; }
    }


    public RebarHookData EndHook 
    {

        get { return endHook; }

        protected set { endHook = value; }
    }


    public string Grade 
    {

        get { return grade; }

        protected set { grade = value; }
    }


    public string Finish 
    {

        get { return finish; }

        protected set { finish = value; }
    }


    public int Diameter 
    {

        get { return diameter; }

        protected set { diameter = value; }
    }


    public string Mark 
    {

        get { return mark; }

        protected set { mark = value; }
    }



    /// <summary>
    /// Each argument goes through its property setter straight into its field with no checks, so
    /// null strings or hooks, and zero or negative quantity or diameter, are kept as passed.
    /// </summary>
    public RebarHookSet(RebarWire shape, int quantity, RebarHookData startHook, RebarHookData endHook, string grade, string finish,
        int diameter, string mark)
    {

        Shape = shape;


        Quantity = quantity;


        StartHook = startHook;


        EndHook = endHook;


        Grade = grade;


        Finish = finish;


        Diameter = diameter;


        Mark = mark;
    }
}
