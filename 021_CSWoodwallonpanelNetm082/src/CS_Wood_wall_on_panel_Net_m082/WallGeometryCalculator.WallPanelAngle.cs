using System;
using System.Collections.Generic;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

using pelnovel;

namespace CS_Wood_wall_on_panel_Net_m082
{
    /// <summary>
    /// 壁材の標準形状を判定と開口情報を取得するクラス (written for this build: the piece WallExamine calls first)
    /// </summary>
    public partial class WallGeometryCalculator
    {
        /// <summary>
        /// The three points the wall is measured from and the component is placed on, in the current plane: the
        /// origin at a bottom corner of the wall in the middle of its thickness, the other bottom corner, and the
        /// point above the origin at the wall's full height. The wall's face is the part's XY plane (its Z is the
        /// thickness), "up" is the plane's Z made square to the face. originPosition picks the corner: START the one
        /// from which X runs along the part's X axis (a panel's start), END the other one (X runs back), GLOBAL the
        /// one from which X runs toward global +X (+Y for a wall along Y).
        /// </summary>
        /// <returns>角度をとる三点の座標</returns>
        private List<Point> CheckTheAngleOfTheWallPanel()
        {
            CoordinateSystem partSystem = part.GetCoordinateSystem();
            Vector normal = partSystem.AxisX.Cross(partSystem.AxisY).GetNormal();
            Vector up = new Vector(0, 0, 1);
            up = up - normal * up.Dot(normal);
            if (Compare.ZR(up.GetLength()))
            {
                up = new Vector(partSystem.AxisY);
            }
            up = up.GetNormal();
            Vector along = up.Cross(normal).GetNormal();

            switch (originPosition)
            {
                case Constants.OriginPosition.GLOBAL:
                    if (Compare.LT(along.X, 0) || (Compare.ZR(along.X) && Compare.LT(along.Y, 0)))
                        along = -along;
                    break;
                case Constants.OriginPosition.END:
                    if (along.Dot(partSystem.AxisX) > 0)
                        along = -along;
                    break;
                default:
                    if (along.Dot(partSystem.AxisX) < 0)
                        along = -along;
                    break;
            }

            // In the wall's own plane (X along the bottom, Y up) the solid's box gives the corners.
            var setPlane = new SetPlane(this.model);
            setPlane.Begin(new CoordinateSystem(partSystem.Origin, along, up));
            Solid solid = part.GetSolid();
            Point minimum = solid.MinimumPoint;
            Point maximum = solid.MaximumPoint;
            double middleZ = (minimum.Z + maximum.Z) / 2;
            var points = new List<Point>
            {
                new Point(minimum.X, minimum.Y, middleZ),
                new Point(maximum.X, minimum.Y, middleZ),
                new Point(minimum.X, maximum.Y, middleZ)
            };
            setPlane.AddList(points);
            setPlane.End();

            return points;
        }
    }
}
