namespace CS_Stair_extra_profiles_Net_m070
{
    using System.Collections.Generic;

    /// <summary>Rotates a list in place.</summary>
    public static class ListRotator
    {
        /// <summary>Turns the list so that item n comes first; the order around stays (n = 0 keeps it).</summary>
        public static void Rotate<T>(List<T> list, int n)
        {
            if (list.Count == 0)
                return;
            n = ((n % list.Count) + list.Count) % list.Count;
            List<T> head = list.GetRange(0, n);
            list.RemoveRange(0, n);
            list.AddRange(head);
        }
    }
}
