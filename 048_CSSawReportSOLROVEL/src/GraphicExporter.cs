/*
 * Singleton that collects GraphicInterpreter objects and renders the requested ones into image
 * files. ExportImages draws each matching interpreter into one shared bitmap:
 * ExportGraphicsContent clears it, sizes the items to the picture minus a 5 pixel margin and draws
 * them, and StoreImageToProjectDirectory saves the result under ExportDirectory. Images saved for
 * REPORT_FILE placement are remembered so RemoveTemporaryImageFilesFromExportDirectory can delete
 * them later. Nothing is saved while ExportDirectory is unset or empty, and Reset empties both the
 * interpreter list and the remembered files.
 */
namespace CS_Saw_Report_SOLROVEL {
      #region  Namespaces.

        #region  Using directives.

            using System;
            using System.Collections.Generic;
            using System.Diagnostics;
            using System.IO;
            using System.Drawing;
            using System.Drawing.Drawing2D;
            using System.Drawing.Imaging;

        #endregion

        #region  Using directive sequenced by namespaces.

            using Tekla.Structures.Model;
            using Tekla.Structures.Model.UI;
            using Tekla.Structures.Geometry3d;
            using Tekla.Structures.ModelInternal;
            using Tekla.Structures;
            using Tekla.Structures.Dialog.UIControls;
            
        #endregion

        #region Namespace directive.

        #endregion

    #endregion

    public class GraphicExporter {
        #region Fields.
            /// <summary>
            /// Created lazily by GetInstance; every caller then shares the same lists and export
            /// directory.
            /// </summary>
            private static GraphicExporter instance;
            private string exportDirectory;
            
            /// <summary>
            /// Paths of saved images that RemoveTemporaryImageFilesFromExportDirectory deletes
            /// later; it is filled only for REPORT_FILE placement.
            /// </summary>
            private List<string> temporaryImageFiles;
            private List<GraphicInterpreter> graphicsToExport;
        #endregion

        #region  Constructors and destructors.

            private GraphicExporter() {
                this.Initialize();
            }
        #endregion

        #region  Methods.

            /// <summary>
            /// Null is ignored; the same interpreter can be added more than once and is then
            /// exported once per entry.
            /// </summary>
            public void AddGraphicInterpreterToExportList(GraphicInterpreter expGraphics) {
                if( expGraphics != null)
                    this.graphicsToExport.Add(expGraphics);
            }

            /// <summary>
            /// CountPropertiesForCurrentPurpose runs before and after Resize, so whatever it
            /// computes reflects the resized items when drawing starts; both calls report their
            /// time under the same key to the active time monitor.
            /// </summary>
            public void ClipGraphicsItemsToArea(GraphicInterpreter interpreter, PictureContentPurposeType purpose, int pictureWidth, int pictureHeight, bool keepAspectRatio) {
                Stopwatch stopWatch = new Stopwatch();
                
                stopWatch.Restart();
                interpreter.CountPropertiesForCurrentPurpose(purpose);
                stopWatch.Stop();
                TimeMonitorManager.GetInstance().GetActiveTimeMonitor().AddTimeToMonitoredIssue("[GraphicInterpreter][Method_CountPropertiesAccordingPurpose]", stopWatch.Elapsed);
                stopWatch.Restart();

                interpreter.Resize(pictureWidth, pictureHeight, purpose, keepAspectRatio);
                stopWatch.Stop();
                TimeMonitorManager.GetInstance().GetActiveTimeMonitor().AddTimeToMonitoredIssue("[GraphicInterpreter][Method_Resize]", stopWatch.Elapsed);

                stopWatch.Restart();
                interpreter.CountPropertiesForCurrentPurpose(purpose);
                stopWatch.Stop();
                TimeMonitorManager.GetInstance().GetActiveTimeMonitor().AddTimeToMonitoredIssue("[GraphicInterpreter][Method_CountPropertiesAccordingPurpose]", stopWatch.Elapsed);
            }

            /// <summary>
            /// The drawing offset is the interpreter's origin vector plus extraPositionVector, with
            /// Z forced to 0, then increased by the margin in X and decreased by it in Y. Example:
            /// origin (100, 400), no extra vector and margin 5 give (105, 395).
            /// </summary>
            public void DrawGraphicItemsIntoGraphics(ref System.Drawing.Graphics graphics, GraphicInterpreter interpreter, PictureContentPurposeType purpose, int marginThickness, Vector extraPositionVector) {
                Vector extraVectorToCoordSystemOrigin = new Vector(interpreter.VectorToCoordSystemOrigin.X + extraPositionVector.X, interpreter.VectorToCoordSystemOrigin.Y + extraPositionVector.Y, 0.0);

                double extraVectorToCoordSystemOriginX_temp = extraVectorToCoordSystemOrigin.X + marginThickness;
                extraVectorToCoordSystemOrigin.X = extraVectorToCoordSystemOriginX_temp;
                extraVectorToCoordSystemOrigin.Y -= marginThickness;
                Stopwatch stopWatch = new Stopwatch();

                stopWatch.Restart();
                interpreter.DrawAllItems(graphics, new Vector(extraVectorToCoordSystemOrigin), purpose);
                stopWatch.Stop();

                TimeMonitorManager.GetInstance().GetActiveTimeMonitor().AddTimeToMonitoredIssue("[GraphicExporter][Method_DrawGraphicItemsIntoGraphics]", stopWatch.Elapsed);
            }

            /// <summary>
            /// A null view list does nothing. One bitmap and one Graphics are reused for every
            /// interpreter whose label view is requested, so each picture is cleared and redrawn
            /// before it is saved; the progress bar advances once per exported interpreter, whether
            /// or not the save succeeded.
            /// </summary>
            public void ExportImages(List<ViewScanType> requestedViews, PictureContentPurposeType purpose, PicturePlacingPartinenceType picturePlacingPartinence, int pictureWidth, int pictureHeight, string prefixName) {

                if (requestedViews != null){

                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(pictureWidth, pictureHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);

                    foreach (GraphicInterpreter interpreter in this.graphicsToExport) {

                        if ((interpreter != null) && requestedViews.Contains(interpreter.Label.ViewType)) {

                            ExportGraphicsContent(bitmap, graphics, interpreter, purpose, picturePlacingPartinence, pictureWidth, pictureHeight, prefixName);
                            
                            //Save to Project-Dir and Build Image-Name
                            string tmpName = StoreImageToProjectDirectory(bitmap, interpreter, purpose, prefixName);

                            //Only store Images into a list if permitted
                            if (picturePlacingPartinence == PicturePlacingPartinenceType.REPORT_FILE && (!string.IsNullOrEmpty(tmpName))) {
                                this.temporaryImageFiles.Add(tmpName);
                            }

                            ProgressBarHandler.GetInstance().PerformStep();
                        }
                    }

                    graphics.Dispose();
                }
            }

            /// <summary>
            /// Returns the first interpreter, in the order added, whose label matches view, side
            /// and position number; null when none matches. Position numbers are compared with
            /// string Equals, which is case-sensitive.
            /// </summary>
            public GraphicInterpreter GetGraphicInterpreter(ViewScanType view, PartSideTypes side, string partPosition) {
                GraphicInterpreter resultGraphicInterpreter = null;

                foreach (GraphicInterpreter graphicInterpreter in this.graphicsToExport) {
                    if (graphicInterpreter.Label.ViewType == view && graphicInterpreter.Label.PartSide == side && graphicInterpreter.Label.PartPositionNumber.Equals(partPosition)) {
                        resultGraphicInterpreter = graphicInterpreter;
                        break;
                    }
                }
                return resultGraphicInterpreter;
            }

            /// <summary>
            /// Replaces both lists with new empty ones; exportDirectory is kept, so it need not be
            /// set again after Reset.
            /// </summary>
            public void Initialize() {
                this.graphicsToExport = new List<GraphicInterpreter>();
                this.temporaryImageFiles = new List<string>();
            }

            /// <summary>
            /// The list is not emptied afterwards; a repeated call is harmless because DeleteFile
            /// skips paths that no longer exist.
            /// </summary>
            public void RemoveTemporaryImageFilesFromExportDirectory() {
                foreach (string tmpFile in this.temporaryImageFiles) {
                    DeleteFile(tmpFile);
                }
            }

            public void Reset() {
                this.Initialize();
            }

            /// <summary>
            /// Returns the full path written, or an empty string when the interpreter, bitmap,
            /// export directory or file name is missing or saving throws; result is set only after
            /// Save returns, so a failed save never reports a path.
            /// </summary>
            public string StoreImageToProjectDirectory(Bitmap bitmap, GraphicInterpreter interpreter, PictureContentPurposeType purpose, string prefixString) {
                string result = string.Empty;

                try {
                    if (interpreter != null && bitmap != null) {
                        // The name is built from the label's view, side and position number plus
                        // the prefix, with a .jpg extension; equal labels and prefix give the same
                        // path.
                        string fileName = Tools.CreateImageName(interpreter.Label.ViewType, interpreter.Label.PartSide, interpreter.Label.PartPositionNumber, prefixString, ".jpg");
                        
                        if (!string.IsNullOrEmpty(this.exportDirectory) && !string.IsNullOrEmpty(fileName)) {
                            string fileToStore = System.IO.Path.Combine(this.exportDirectory, fileName);

                            Stopwatch stopWatch = new Stopwatch();
                            stopWatch.Restart();
                            bitmap.Save(fileToStore);
                            result = fileToStore;
                            stopWatch.Stop();
                            TimeMonitorManager.GetInstance().GetActiveTimeMonitor().AddTimeToMonitoredIssue("[GraphicExporter]->[SaveBitMap]", stopWatch.Elapsed);
                        }
                    }
                } catch {
                    // Leave result as it is 
                }

                return result;
            }
        #endregion

        #region  Accessors.

            public string ExportDirectory {
                set {
                    exportDirectory = value;
                }
            }

            /// <summary>
            /// Counts every added interpreter, including ones a given ExportImages call skips
            /// because their view is not requested.
            /// </summary>
            public int NumberGraphicsToExport {
                get {
                    return graphicsToExport.Count;
                }
            }

            public static GraphicExporter GetInstance() {
                if (instance == null) instance = new GraphicExporter();
                return instance;
            }
        #endregion

        #region  Private Methods.
            /// <summary>
            /// Profile views are drawn into a square of the picture height with the aspect ratio
            /// kept; other views use the full picture without keeping it. Example: an 800 by 600
            /// picture with the 5 margin on each side leaves 790 by 590 normally and 590 by 590 for
            /// a profile. pictureWidth is a local copy, so the caller's value is unchanged.
            /// </summary>
            private void ExportGraphicsContent(System.Drawing.Bitmap bitmap, System.Drawing.Graphics graphics, GraphicInterpreter interpreter, PictureContentPurposeType purpose, PicturePlacingPartinenceType placingPartinence, int pictureWidth, int pictureHeight, string prefixName) {
                if ((interpreter != null) && (bitmap != null)) {
                    bool keepAspectRation = false;

                    if (interpreter.Label.ViewType == ViewScanType.Profile) {
                       pictureWidth = pictureHeight;
                       keepAspectRation = true;
                    }                                        

                    int _margin = 5;

                    // Clearing first removes the previous interpreter's drawing from the shared
                    // bitmap.
                    graphics.Clear(System.Drawing.Color.White);
                    ClipGraphicsItemsToArea(interpreter, purpose, pictureWidth - (2 * _margin), pictureHeight - (2 * _margin), keepAspectRation);
                    DrawGraphicItemsIntoGraphics(ref graphics, interpreter, purpose, _margin, new Vector());
                }
            }

            /// <summary>
            /// Compares MIME types with ==, so the match is exact and case-sensitive; returns null
            /// when no installed encoder matches.
            /// </summary>
            private ImageCodecInfo GetEncoderInfo(string mimeType) { 
                ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders(); 
                
                for(int j = 0; j < encoders.Length; ++j ) { 
                    if( encoders[j].MimeType == mimeType) return encoders[j]; 
                } 
                
                return null; 
            } 

            /// <summary>
            /// Empty paths and missing files are skipped, and a failed delete is ignored, so the
            /// file may remain afterwards.
            /// </summary>
            private void DeleteFile(string fileToDelete) {
                if (!string.IsNullOrEmpty(fileToDelete)) {
                    if (File.Exists(fileToDelete)) {
                        try {
                            File.Delete(fileToDelete);
                        } catch {
                            // Do nothing
                        }
                    }
                }
            }
        #endregion
    }
}
