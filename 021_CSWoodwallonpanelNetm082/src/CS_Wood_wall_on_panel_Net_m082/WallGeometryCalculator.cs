/*
 * Reads a wall panel part from a Tekla model and works out, in the wall's own plane, the shape of
 * its top edge and the rectangles of its door and window openings. WallExamine runs the steps in
 * order. It builds a local coordinate system from three angle points and passes the part's solid
 * with those points to IntersectAllFaces, taking the first returned polygon as the wall outline
 * and the rest as window outlines. GetShape classifies the outline and appends its top-left and
 * top-right corners to the angleCoordinates field, and GetOpenings needs those two entries to
 * strip the corners before it cuts door rectangles out of the bottom edge. Finally the angle
 * points get a Z taken from the solid's bounds and are returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

using pelnovel;

namespace CS_Wood_wall_on_panel_Net_m082
{
    /// <summary>
    /// 壁材の標準形状を判定と開口情報を取得するクラス
    /// </summary>
    public partial class WallGeometryCalculator
    {
        /// <summary>
        /// 壁の上フレームの形状のクラス
        /// </summary>
        public class Shape
        {
            /// <summary>
            /// 形状番号
            /// </summary>
            public int shapeNumber { get; set; }
            /// <summary>
            /// トップ高さ
            /// </summary>
            public double topHeight { get; set; }
            /// <summary>
            /// トップ長さ
            /// </summary>
            public double topLength { get; set; }
            /// <summary>
            /// 二つ目の角度
            /// </summary>
            public double angle2 { get; set; }
            /// <summary>
            /// 一つめの高さ
            /// </summary>
            public double height { get; set; }
            /// <summary>
            /// 二つめの高さ
            /// </summary>
            public double height2 { get; set; }
            /// <summary>
            /// Leaves every value at its default; GetShape fills only the values that apply to the
            /// shape number it finds, so angle2 stays 0 unless the shape is 6.
            /// </summary>
            public Shape()
            {
                
            }
        }

        /// <summary>
        /// 開口クラス
        /// </summary>
        public class Opening
        {
            /// <summary>
            /// 開口の四点のX、　Y座標のリスト
            /// </summary>
            public List<Point> polygon { get; set; }
            /// <summary>
            /// X軸の位置
            /// </summary>
            public double positionOnX { get; set; }
            /// <summary>
            /// 幅
            /// </summary>
            public double width { get; set; } 
            /// <summary>
            /// 上の高さ
            /// </summary>
            public double upperPositionOnY { get; set; }
            /// <summary>
            /// 下の高さ
            /// </summary>
            public double bottonPositionOnY { get; set; }
            /// <summary>
            /// 開口の種類
            /// </summary>
            public Constants.OpeningType openingType { get; private set; }

            /// <summary>
            /// 開口クラスの作成
            /// </summary>
            /// <param name="openingType">開口の種類</param>
            public Opening(Constants.OpeningType openingType)
            {
                // The type is set only here because the setter is private, so an opening never
                // changes between DOOR and WINDOW after creation.
                this.openingType = openingType;
                // Starts empty; GetOpenings adds exactly four corners in the order bottom-left,
                // bottom-right, then the two remaining points with the larger X first.
                this.polygon = new List<Point>();
            }
        }

        /// <summary>
        /// モデル
        /// </summary>
        private Model model;
        /// <summary>
        /// 外壁位置
        /// </summary>
        private Constants.Position position;
        /// <summary>
        /// 外壁の原点位置
        /// </summary>
        private Constants.OriginPosition originPosition;

        /// <summary>
        /// 外壁
        /// </summary>
        private Part part;

        /// <summary>
        /// 座標
        /// </summary>
        private CoordinateSystem coordinateSystem;

        /// <summary>
        /// 屋根の傾斜角度
        /// </summary>
        private List<Point> angleCoordinates;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="model">モデル</param>
        /// <param name="position">位置</param>
        /// <param name="originPosition">原点位置</param>
        /// <param name="inputPart">パーツ(外壁)</param>
        public WallGeometryCalculator(Part inputPart, Model model, Constants.Position position, Constants.OriginPosition originPosition)
        {
            this.model = model;
            this.part = inputPart;
            this.position = position;
            this.originPosition = originPosition;
            // Starts as an empty list so the property is never null before WallExamine runs.
            this.openings = new List<Opening>();
            // GetShape appends the top corners here and GetOpenings reads only indexes 0 and 1, so
            // only the first two entries added to this instance are used.
            this.angleCoordinates = new List<Point>();
        }


        /// <summary>
        /// 壁の上フレームの形状
        /// </summary>
        public Shape shape { get; private set; }
        /// <summary>
        /// 開口リスト
        /// </summary>
        public List<Opening> openings { get; private set; }

        /// <summary>
        /// 壁に関する情報を調べる
        /// </summary>
        /// <returns>角度をとる三点の座標</returns>
        public List<Point> WallExamine()
        {
            // Receives every intersection polygon after the first; these are later turned into
            // WINDOW openings.
            var faceRotation = new ArrayList();
            List<Point> angleCoordinates;
            // This local list hides the field of the same name; the local one is what gets
            // returned, while GetShape fills the field.
            angleCoordinates = CheckTheAngleOfTheWallPanel();
            // Must come before GetWallShape and both GetOpenings calls, since each of them calls
            // Begin with this coordinate system.
            coordinateSystem = GetCoordinateSystem(angleCoordinates);
            var point2 = PointAngleAdjustment(angleCoordinates, ref faceRotation);
            var searchPoints = new List<Point>();
            // Besides classifying the top edge, this call appends the two top corners to the
            // field, and GetOpenings(searchPoints) indexes them, so the order of these calls
            // cannot change.
            var shape = GetWallShape(point2, ref searchPoints);
            this.shape = shape;

            // The door pass creates the list, and the window pass appends to it and re-sorts it,
            // so the stored openings mix both types ordered by positionOnX.
            var openings = GetOpenings(searchPoints);
            GetOpenings(faceRotation, ref openings, Constants.OpeningType.WINDOW);

            this.openings = openings;

            // Changes Z on the same Point objects that are returned below, so the caller receives
            // the adjusted Z.
            ChangeTheZCoordinate(angleCoordinates);

            return angleCoordinates;
        }

        /// <summary>
        /// 外壁の角度を調べる
        /// </summary>
        /// <param name="angleCoordinates"></param>
        /// <param name="faceRotation"></param>
        /// <returns></returns>
        private ArrayList PointAngleAdjustment(List<Point> angleCoordinates, ref ArrayList faceRotation)
        {
            ArrayList intersectionPlane;
            var first = angleCoordinates[0];

            var faces = pelnovel.Intersect.IntersectAllFaces(part.GetSolid(), first, angleCoordinates[1], angleCoordinates[2]);

            // The first element is taken as the wall outline and removed, so faceRotation holds
            // only the remaining polygons.
            intersectionPlane = (ArrayList)faces[0];
            faces.Remove(intersectionPlane);

            faceRotation = faces;

            return intersectionPlane;
        }

        /// <summary>
        /// Z座標の移動
        /// </summary>
        /// <param name="angleCoordinates"></param>
        private void ChangeTheZCoordinate(List<Point> angleCoordinates)
        {
            SetPlane setPlane;

            var positionZ = 0.0;

            setPlane = new SetPlane(this.model);
            setPlane.AddList(angleCoordinates);
            // Uses the part's own coordinate system, not the local one built from the angle
            // points.
            setPlane.Begin(part.GetCoordinateSystem());

            // The solid is read between Begin and End, so its bounding box is taken in the part's
            // system.
            positionZ = GetTheZCoordinate(part.GetSolid(), position);

            foreach (var point in angleCoordinates)
            {
                // All angle points share one Z, so they lie in a plane parallel to the part's XY
                // plane.
                point.Z = positionZ;
            }

            setPlane.End();
        }

        /// <summary>
        /// 外壁の位置
        /// </summary>
        /// <param name="solid"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private double GetTheZCoordinate(Solid solid, Constants.Position position)
        {
            double z = 0;
            switch (position)
            {
                case Constants.Position.MIDDLE:
                    // Midpoint of the bounding box depth; for example, a minimum Z of 0 and a
                    // maximum of 120 give 60.
                    z = solid.MinimumPoint.Z + (solid.MaximumPoint.Z - solid.MinimumPoint.Z) / 2;
                    break;
                case Constants.Position.FRONT:
                    z = solid.MaximumPoint.Z;
                    break;
                case Constants.Position.BEHIND:
                    z = solid.MinimumPoint.Z;
                    break;
                // Any other position leaves Z at 0.
                default:
                    break;
            }
            return z;
        }

        /// <summary>
        /// 座標
        /// </summary>
        /// <param name="angleCoordinates"></param>
        /// <returns></returns>
        private CoordinateSystem GetCoordinateSystem(List<Point> angleCoordinates)
        {
            CoordinateSystem coordinateSystem;

            Point point1 = new Point(angleCoordinates[0]);
            Point point2 = new Point(angleCoordinates[1]);
            Point point3 = new Point(angleCoordinates[2]);
            Vector vector1 = new Vector(point2 - point1);
            Vector vector2 = new Vector(point3 - point1);
            // The origin is the first angle point, X runs toward the second point and Y toward the
            // third, so local coordinates are measured from the first angle point.
            coordinateSystem = new CoordinateSystem(point1, vector1, vector2);
            return coordinateSystem;
        }

        /// <summary>
        /// 壁面のポイントから壁の上フレームの形状を確認する
        /// </summary>
        /// <param name="face">壁面のポイント一覧</param>
        /// <param name="searchPoints">開口を検索するポイント</param>
        /// <returns>壁の上フレームの形状</returns>
        private Shape GetWallShape(ArrayList face, ref List<Point> searchPoints)
        {
            Shape wallShape;
            var points = new List<Point>();
            // The ArrayList entries are cast to Point; the list holds the same objects as face.
            foreach (Point point in face)
            {
                points.Add(point);
            }

            var setPlane = new SetPlane(this.model);
            setPlane.AddList(face);
            setPlane.Begin(this.coordinateSystem);
            // GetShape runs between Begin and End, so its X and Y comparisons use
            // this.coordinateSystem.
            wallShape = GetShape(points, out searchPoints);
            setPlane.End();

            return wallShape;
        }

        /// <summary>
        /// 壁の上フレームの形状の確認
        /// </summary>
        /// <param name="points"></param>
        /// <param name="searchPoints"></param>
        /// <returns></returns>
        private Shape GetShape(List<Point> points, out List<Point> searchPoints)
        {
            var path = new Shape();
            var searchCoordinates = new List<Point>();

            // Among the points for which Compare.ZR holds on X, this takes the one whose Y equals
            // the greatest such Y: the top of that edge.
            var searchPoint = points.Find(a => Compare.EQ(a.Y, points.FindAll(b => Compare.ZR(b.X)).Max(c => c.Y)) && Compare.ZR(a.X));

            // The same search on the edge at the largest X, giving the top-right corner.
            var topRightPoint = points.Find(a => Compare.EQ(a.Y, points.FindAll(b => Compare.EQ(b.X, points.Max(c => c.X))).Max(d => d.Y))
                                                 && Compare.EQ(a.X, points.Max(e => e.X)));
            // Appended to the field in this order; GetOpenings later reads index 0 as the top-left
            // corner and index 1 as the top-right corner.
            angleCoordinates.Add(searchPoint);
            angleCoordinates.Add(topRightPoint);

            // Puts the winding into one fixed direction, so the forward walk below always runs the
            // same way around the outline.
            if (PolygonOperation.GetPolygonOrientation(points) == false)
            {
                points.Reverse();
            }

            //開口と基本形状の仮の四角形を検索する数字
            int topLeftPointIndex = points.FindIndex(a => a.Equals(searchPoint));
            int topRightPointIndex = points.FindIndex(a => a.Equals(topRightPoint));

            // Wraps past the end of the list; with six points, top-left at index 4 and top-right
            // at 1, the collected indexes are 5 and 0.
            if (topLeftPointIndex > topRightPointIndex)
            {
                for (int i = topLeftPointIndex + 1; i < points.Count; i++)
                {
                    searchCoordinates.Add(points[i]);
                }

                for (int i = 0; i < topRightPointIndex; i++)
                {
                    searchCoordinates.Add(points[i]);
                }
            }
            else
            {
                // Without wrapping, top-left at 2 and top-right at 5 collect indexes 3 and 4;
                // adjacent corners collect nothing.
                for (int i = topLeftPointIndex + 1; i < topRightPointIndex; i++)
                {
                    searchCoordinates.Add(points[i]);
                }
            }


            // The outline without the points between the two top corners; GetOpenings searches
            // this list for doors.
            searchPoints = new List<Point>(points);
            foreach (var item in searchCoordinates)
            {
                searchPoints.Remove(item);
            }

            // The number of points between the top corners selects the shape.
            switch (searchCoordinates.Count)
            {
                case 0:
                    // No point between the corners; for example, corner heights of 2400 and 2700
                    // give height 2400 and height2 2700.
                    path.shapeNumber = 0;
                    path.height = searchPoint.Y;
                    path.height2 = topRightPoint.Y;
                    break;
                case 1:
                    path.shapeNumber = 5;
                    // For a top-left corner at (0, 2400) and a peak at (1800, 3000), topHeight is
                    // 600 and topLength is 1800.
                    path.topHeight = searchCoordinates[0].Y - searchPoint.Y;
                    path.topLength = searchCoordinates[0].X - searchPoint.X;
                    path.height = searchPoint.Y;
                    path.height2 = topRightPoint.Y;
                    break;
                case 2:
                    path.shapeNumber = 6;
                    path.height = searchPoint.Y;
                    path.height2 = topRightPoint.Y;
                    // Uses the intermediate point with the smallest X, measured from the top-left
                    // corner.
                    path.topHeight = searchCoordinates.Find(a => Compare.EQ(a.X, searchCoordinates.Min(b => b.X))).Y - searchPoint.Y;
                    path.topLength = searchCoordinates.Find(a => Compare.EQ(a.X, searchCoordinates.Min(b => b.X))).X - searchPoint.X;
                    // Angle at the top-right corner between the -X direction and the line to the
                    // intermediate point with the largest X; for a corner at (6000, 2400) and a
                    // point at (5000, 3400), the angle is 45 degrees.
                    path.angle2 = GetAngleBetweenVectors(new Vector(-1, 0, 0), new Vector(searchCoordinates.Find(a => Compare.EQ(a.X, searchCoordinates.Max(b => b.X))) - topRightPoint));
                    break;
                default:
                    // Three or more intermediate points give -1, and every measurement stays 0.
                    path.shapeNumber = -1;
                    break;
            }

            return path;
        }

        /// <summary>
        /// 2つのベクトル間の角度を取得し数値を返す
        /// </summary>
        /// <param name="v1">ベクトルの方向</param>
        /// <param name="v2">ベクトルの方向</param>
        /// <returns>角度</returns>
        private double GetAngleBetweenVectors(Vector v1, Vector v2)
        {
            double angle = 0;
            // GetAngleBetween returns radians, which are converted below.
            var result = v1.GetAngleBetween(v2);

            var convertValue = ConvertRadiansToDegrees(result);

            // The normalized cross product of the two unit vectors; its Y decides whether the
            // angle is reported as is or as its complement to 360.
            Vector direction = v1.GetNormal().Cross(v2.GetNormal()).GetNormal();

            if (Compare.GT(((Point)direction).Y, 0))
            { 
                // For example, 45 becomes 315.
                angle = 360 - convertValue;
            }
            else
            {
                angle = convertValue;
            }

            return angle;
        }

        private double ConvertRadiansToDegrees(double radians)
        {
            // For example, π radians give 180 degrees.
            return radians * (180 / Math.PI);
        }

        /// <summary>
        /// 開口を出す
        /// </summary>
        /// <param name="points">壁材の形状情報</param>
        /// <returns>開口情報</returns>
        private List<Opening> GetOpenings(List<Point> points)
        {
            var openings = new List<Opening>();
            var setPlane = new SetPlane(this.model);
            List<Point> pointList = new List<Point>();
            setPlane.AddList(points);
            setPlane.Begin(this.coordinateSystem);
            // Reverses the caller's list in place, which in WallExamine is searchPoints.
            if(PolygonOperation.GetPolygonOrientation(points) == false)
            {
                points.Reverse();
            }

            Point searchPoint;
            //基準のポイントを出す
            //Yが0のポイントから、Xが一番小さいのと一番大きいポイントを探す
            searchPoint = points.Find(a => Compare.ZR(a.Y) && Compare.EQ(a.X, points.Min(b => b.X)));
            Point searchPoint2 = points.Find(a => Compare.ZR(a.Y) && Compare.EQ(a.X, points.Max(b => b.X)));
            //取得したポイントのリストのインデックス番号
            int searchPointSort = points.FindIndex(a => a.Equals(searchPoint));

            //壁のポイントのソート（ポイントがはじめの一点目じゃない場合は入れ替える）
            if (searchPointSort > 0)
            {
                // Rotates the list to start at the bottom-left point; [a,b,c,d,e] with index 2
                // becomes [c,d,e,a,b]. At index 0 or -1, the caller's list itself keeps being
                // edited.
                pointList.AddRange(points.GetRange(searchPointSort, points.Count - searchPointSort));
                pointList.AddRange(points.GetRange(0, searchPointSort));
                points = pointList;
            }
            
            // Bottom corners are removed unless they are also top corners; the two recorded top
            // corners are removed in any case, leaving only the outline points of notches in the
            // bottom edge.
            if(searchPoint != null && searchPoint.Equals(angleCoordinates[0]) == false)
            {
                points.Remove(searchPoint);
            }
            points.Remove(angleCoordinates[0]);

            if(searchPoint2 != null && searchPoint2.Equals(angleCoordinates[1]) == false)
            {
                points.Remove(searchPoint2);
            }
            points.Remove(angleCoordinates[1]);

            ////穴の座例を出す
            ArrayList pointLists = SearchPointList(points);

            setPlane.End();

            // Points left over after SearchPointList are ignored; each grouped list becomes a
            // DOOR.
            GetOpenings(pointLists, ref openings, Constants.OpeningType.DOOR);

            return openings;
        }

        /// <summary>
        /// 穴の四隅のポイントクラウドのリスト出す
        /// </summary>
        /// <param name="points">壁のポイントクラウド</param>
        /// <returns>穴の四隅のポイントクラウドのリスト</returns>
        private ArrayList SearchPointList(List<Point> points)
        {
            ArrayList pointLists = new ArrayList();
            //残りのポイントが４つ以上ある間は穴を探す
            while (points.Count >= 4)
            {
                int searchStartPoint = -1;
                int searchEndPoint = -1;

                ArrayList pointList = new ArrayList();
                //開口のポイントリストをとる
                for (int Sort = 0; Sort < points.Count; Sort++)
                {
                    if (Compare.ZR(points[Sort].Y))
                    {
                        //穴の始点を検出する
                        if (searchStartPoint == -1 || Sort == searchStartPoint + 1)
                        {
                            searchStartPoint = Sort;
                        }
                        //穴の終点を検出する
                        else if (searchEndPoint == -1)
                        {
                            searchEndPoint = Sort;
                        }
                    }
                    else if (searchEndPoint != -1)
                    {
                        break;
                    }
                }
                // With no second bottom point there is no closed opening, so the search ends and
                // any remaining points are dropped.
                if (searchEndPoint == -1)
                {
                    break;
                }
                //穴検出の時に始点から終点までの座標を追加する
                for (int Sort = searchStartPoint; Sort <= searchEndPoint; Sort++)
                {
                    pointList.Add(points[Sort]);
                }
                //使ったポイントを消す
                points.RemoveRange(searchStartPoint, pointList.Count);
                pointLists.Add(pointList);
            }
            return pointLists;
        }

        /// <summary>
        /// 開口を出す
        /// </summary>
        /// <param name="allPointList">開口のポイント一覧ポイント</param>
        /// <param name="openings">開口</param>
        /// <param name="openingType">開口の種類</param>
        private void GetOpenings(ArrayList allPointList,ref List<Opening> openings, Constants.OpeningType openingType)
        {
            SetPlane setPlane;
            setPlane = new SetPlane(this.model);
            foreach (ArrayList pointList in allPointList)
            {
                List<Point> points = new List<Point>();
                foreach (Point point in pointList)
                {
                    points.Add(point);
                }
                setPlane.AddList(points);
                // Each point list is handled in its own Begin and End block in the local
                // coordinate system.
                setPlane.Begin(this.coordinateSystem);
                List<Point> listPoint = new List<Point>(points);
                List<Point> pointPositionList = new List<Point>();
                // The point with the lowest Y; exact equality works because the minimum comes from
                // the same values.
                var hoge = listPoint.Find(a => a.Y == listPoint.Min(b => b.Y));
                pointPositionList.Add(hoge);
                listPoint.Remove(hoge);
                // The second lowest point, found after the first one has been removed.
                hoge = listPoint.Find(a => a.Y == listPoint.Min(b => b.Y));
                pointPositionList.Add(hoge);
                listPoint.Remove(hoge);
                // The two bottom points sorted left to right, and the remaining points sorted by
                // X.
                pointPositionList = pointPositionList.OrderBy(a => a.X).ToList();
                listPoint = listPoint.OrderBy(a => a.X).ToList();
                // Lists with three or fewer points produce no opening.
                if (pointPositionList.Count + listPoint.Count > 3)
                {
                    Opening opening = new Opening(openingType);
                    opening.polygon.Add(pointPositionList[0]);
                    opening.polygon.Add(pointPositionList[1]);
                    // Adding index 1 before index 0 makes the polygon run around the rectangle
                    // instead of crossing itself.
                    opening.polygon.Add(listPoint[1]);
                    opening.polygon.Add(listPoint[0]);
                    // For corners (1000,0), (1900,0), (1900,2000), (1000,2000), this gives
                    // positionOnX 1000, width 900, upper 2000 and bottom 0.
                    opening.positionOnX = opening.polygon[0].X;
                    opening.width = opening.polygon[1].X - opening.polygon[0].X;
                    opening.upperPositionOnY = opening.polygon[3].Y;
                    opening.bottonPositionOnY = opening.polygon[0].Y;
                    openings.Add(opening);
                }

                setPlane.End();
            }

            setPlane.Begin(this.coordinateSystem);
            // Because openings is passed by ref, the caller gets this new list sorted by
            // positionOnX.
            openings = openings.OrderBy(a => a.positionOnX).ToList();
            setPlane.End();
        }
    }
}
