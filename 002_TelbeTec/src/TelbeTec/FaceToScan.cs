/*
 * Holds the data for one face: two untyped lists and an Average number, with no logic of its own.
 */
using System.Collections;

namespace TelbeTec
{
	public class FaceToScan
	{
		#region Default constructor

        /// <summary>
        /// Both lists start empty, so callers can add to them at once; the setters can still
        /// replace them.
        /// </summary>
        public FaceToScan()
        {
            Openings = new ArrayList();
			FaceLoop = new ArrayList();
        }

		#endregion

		#region Fields

        private ArrayList _faceLoop;
		private ArrayList _insertPoints;
        private double _average;
        #endregion

		#region Properties

        public ArrayList FaceLoop
		{
			get { return _faceLoop; }
			set { _faceLoop = value; }
		}

		public ArrayList Openings
		{
			get { return _insertPoints; }
			set { _insertPoints = value; }
		}

		public double Average
		{
			get { return _average; }
			set { _average = value; }
		}
		#endregion
	}
}
