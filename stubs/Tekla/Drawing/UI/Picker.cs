// Stand-in for the host CAD program's API: picking points and objects in the open drawing, from the model file's `Pick` lines.
namespace Tekla.Structures.Drawing.UI
{
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>
    /// A drawing pick is `Pick view=ID point=x,y,z` (a point in that view's coordinates) or `Pick object=ID` (a drawing
    /// object, in its own view; a `point=` may come along). No pick left, or `Pick cancel`, is the user's interrupt.
    /// </summary>
    public class Picker
    {
        internal Picker() { }

        static HostRecord Next(string prompt)
        {
            var r = Picks.Next(prompt);
            if (r == null) throw new PickerInterruptedException();
            return r;
        }

        /// <summary>The view named by the pick, else the view of the picked object.</summary>
        static ViewBase ViewOf(HostRecord pick, DrawingObject picked)
        {
            var store = DrawingStore.Current;
            var r = store[pick.GetInt("view", 0)];
            if (r != null) return r.Type == "Drawing" ? Drawing.FromRecord(r).GetSheet() : store.Load(r) as ViewBase;
            return picked == null ? null : picked.GetView();
        }

        static DrawingObject ObjectOf(HostRecord pick)
        {
            var store = DrawingStore.Current;
            var r = store[pick.GetInt("object", 0)];
            return r == null || r.Type == "Drawing" ? null : store.Load(r) as DrawingObject;
        }

        public void PickPoint(string prompt, out Point pickedPoint, out ViewBase pickedView)
        {
            var r = Next(prompt);
            pickedPoint = r.GetPoint("point");
            if (pickedPoint == null) throw new PickerInterruptedException();
            pickedView = ViewOf(r, ObjectOf(r));
        }

        public void PickTwoPoints(string firstPrompt, string secondPrompt, out Point firstPoint, out Point secondPoint, out ViewBase pickedView)
        {
            ViewBase second;
            PickPoint(firstPrompt, out firstPoint, out pickedView);
            PickPoint(secondPrompt, out secondPoint, out second);
        }

        public void PickObject(string prompt, out DrawingObject pickedObject, out ViewBase pickedView)
        {
            var r = Next(prompt);
            pickedObject = ObjectOf(r);
            if (pickedObject == null) throw new PickerInterruptedException();
            pickedView = ViewOf(r, pickedObject);
        }
    }
}
