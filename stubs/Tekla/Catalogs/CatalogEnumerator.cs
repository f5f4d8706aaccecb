// Stand-in for the host CAD program's API: the enumerators over catalog items.
namespace Tekla.Structures.Catalogs
{
    using System.Collections;
    using System.Collections.Generic;

    public abstract class CatalogEnumerator<T> : IEnumerator where T : class
    {
        readonly List<T> items;
        int index = -1;

        internal CatalogEnumerator(List<T> items) { this.items = items; }

        public bool MoveNext() { return ++index < items.Count; }
        public void Reset() { index = -1; }
        public int GetSize() { return items.Count; }
        public T Current { get { return index >= 0 && index < items.Count ? items[index] : null; } }
        object IEnumerator.Current { get { return Current; } }
    }

    public class ProfileItemEnumerator : CatalogEnumerator<ProfileItem> { internal ProfileItemEnumerator(List<ProfileItem> items) : base(items) { } }
    public class MaterialItemEnumerator : CatalogEnumerator<MaterialItem> { internal MaterialItemEnumerator(List<MaterialItem> items) : base(items) { } }
    public class RebarItemEnumerator : CatalogEnumerator<RebarItem> { internal RebarItemEnumerator(List<RebarItem> items) : base(items) { } }
    public class ComponentItemEnumerator : CatalogEnumerator<ComponentItem> { internal ComponentItemEnumerator(List<ComponentItem> items) : base(items) { } }
    public class ShapeItemEnumerator : CatalogEnumerator<ShapeItem> { internal ShapeItemEnumerator(List<ShapeItem> items) : base(items) { } }
}
