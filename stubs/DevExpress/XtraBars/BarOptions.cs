// Stand-in for the DevExpress BarOptions: the OptionsBar settings of a bar.
namespace DevExpress.XtraBars
{
    public class BarOptions
    {
        #region Properties
        /// <summary>
        /// These are only stored here; in DevExpress they change how a bar looks and behaves.
        /// </summary>
        public bool AllowQuickCustomization { get; set; }
        public bool AllowRename { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool Hidden { get; set; }
        public bool MultiLine { get; set; }
        public bool RotateWhenVertical { get; set; }
        public bool UseWholeRow { get; set; }
        #endregion
    }
}
