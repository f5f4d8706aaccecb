using Tekla.Structures.Model;

namespace WeldeVex
{
    /// <summary>
    /// Pairs a model part with its wall type name, the key used by the ReadExcelFile lookups.
    /// </summary>
    public class Wall
    {
        #region variables and constructor

        private string _wallType;
        private Part _wall;
        /// <summary>
        /// Get the Tekla Part object
        /// </summary>
        public Part wall
        {
            get { return _wall; }
            private set { _wall = value; }
        }
        /// <summary>
        /// Get the name of the wallType (A, B etc...)
        /// </summary>
        public string wallType
        {
            get { return _wallType; }
            private set { _wallType = value; }
        }
        /// <summary>
        /// Wall Constructor. User can get the name of the wallType and the Tekla part object
        /// </summary>
        /// <param name="wallType">name of the wallType (A, B etc...)</param>
        /// <param name="wall">the Tekla Part object</param>
        public Wall(string wallType, Part wall)
        {
            // The values are set only in the constructor because the setters are private, so a
            // Wall keeps the same type and part for its whole lifetime.
            this.wallType = wallType;
            this.wall = wall;
        }

        #endregion
    }
}
