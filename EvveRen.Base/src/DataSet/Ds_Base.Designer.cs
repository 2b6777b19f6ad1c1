namespace EvveRen.Base.DataSet {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("Ds_Base")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class Ds_Base : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CalendarRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sat2 {
                get {
                    try {
                        return ((int)(this[this.tableCalendar.Sat2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Calendar”中列“Sat2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.Sat2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sun2 {
                get {
                    try {
                        return ((int)(this[this.tableCalendar.Sun2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Calendar”中列“Sun2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.Sun2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonNull() {
                return this.IsNull(this.tableCalendar.MonColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonNull() {
                this[this.tableCalendar.MonColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTuesNull() {
                return this.IsNull(this.tableCalendar.TuesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTuesNull() {
                this[this.tableCalendar.TuesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWedNull() {
                return this.IsNull(this.tableCalendar.WedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWedNull() {
                this[this.tableCalendar.WedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThurNull() {
                return this.IsNull(this.tableCalendar.ThurColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThurNull() {
                this[this.tableCalendar.ThurColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFriNull() {
                return this.IsNull(this.tableCalendar.FriColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFriNull() {
                this[this.tableCalendar.FriColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSatNull() {
                return this.IsNull(this.tableCalendar.SatColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSatNull() {
                this[this.tableCalendar.SatColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSunNull() {
                return this.IsNull(this.tableCalendar.SunColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSunNull() {
                this[this.tableCalendar.SunColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMon2Null() {
                return this.IsNull(this.tableCalendar.Mon2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMon2Null() {
                this[this.tableCalendar.Mon2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTues2Null() {
                return this.IsNull(this.tableCalendar.Tues2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTues2Null() {
                this[this.tableCalendar.Tues2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWed2Null() {
                return this.IsNull(this.tableCalendar.Wed2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWed2Null() {
                this[this.tableCalendar.Wed2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThur2Null() {
                return this.IsNull(this.tableCalendar.Thur2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThur2Null() {
                this[this.tableCalendar.Thur2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFri2Null() {
                return this.IsNull(this.tableCalendar.Fri2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFri2Null() {
                this[this.tableCalendar.Fri2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSat2Null() {
                return this.IsNull(this.tableCalendar.Sat2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSat2Null() {
                this[this.tableCalendar.Sat2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSun2Null() {
                return this.IsNull(this.tableCalendar.Sun2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSun2Null() {
                this[this.tableCalendar.Sun2Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class WorkSectionRow : global::System.Data.DataRow {
            
            private WorkSectionDataTable tableWorkSection;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WorkSectionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWorkSection = ((WorkSectionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SectId {
                get {
                    return ((int)(this[this.tableWorkSection.SectIdColumn]));
                }
                set {
                    this[this.tableWorkSection.SectIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SectName {
                get {
                    return ((string)(this[this.tableWorkSection.SectNameColumn]));
                }
                set {
                    this[this.tableWorkSection.SectNameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class QcItemsRow : global::System.Data.DataRow {
            
            private QcItemsDataTable tableQcItems;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal QcItemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableQcItems = ((QcItemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QiId {
                get {
                    return ((int)(this[this.tableQcItems.QiIdColumn]));
                }
                set {
                    this[this.tableQcItems.QiIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QiClass {
                get {
                    return ((int)(this[this.tableQcItems.QiClassColumn]));
                }
                set {
                    this[this.tableQcItems.QiClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QiName {
                get {
                    return ((string)(this[this.tableQcItems.QiNameColumn]));
                }
                set {
                    this[this.tableQcItems.QiNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortNum {
                get {
                    return ((int)(this[this.tableQcItems.SortNumColumn]));
                }
                set {
                    this[this.tableQcItems.SortNumColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CrCardAccessListRow : global::System.Data.DataRow {
            
            private CrCardAccessListDataTable tableCrCardAccessList;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CrCardAccessListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCrCardAccessList = ((CrCardAccessListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CardNo {
                get {
                    return ((string)(this[this.tableCrCardAccessList.CardNoColumn]));
                }
                set {
                    this[this.tableCrCardAccessList.CardNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PageNo {
                get {
                    return ((int)(this[this.tableCrCardAccessList.PageNoColumn]));
                }
                set {
                    this[this.tableCrCardAccessList.PageNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WcCode {
                get {
                    return ((string)(this[this.tableCrCardAccessList.WcCodeColumn]));
                }
                set {
                    this[this.tableCrCardAccessList.WcCodeColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CrCardDiagramRow : global::System.Data.DataRow {
            
            private CrCardDiagramDataTable tableCrCardDiagram;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CrCardDiagramRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCrCardDiagram = ((CrCardDiagramDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CrCaNo {
                get {
                    try {
                        return ((string)(this[this.tableCrCardDiagram.CrCaNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CrCardDiagram”中列“CrCaNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCrCardDiagram.CrCaNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PageNo {
                get {
                    return ((int)(this[this.tableCrCardDiagram.PageNoColumn]));
                }
                set {
                    this[this.tableCrCardDiagram.PageNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Picture {
                get {
                    try {
                        return ((byte[])(this[this.tableCrCardDiagram.PictureColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CrCardDiagram”中列“Picture”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCrCardDiagram.PictureColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileType {
                get {
                    try {
                        return ((string)(this[this.tableCrCardDiagram.FileTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CrCardDiagram”中列“FileType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCrCardDiagram.FileTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] WordFile {
                get {
                    try {
                        return ((byte[])(this[this.tableCrCardDiagram.WordFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“CrCardDiagram”中列“WordFile”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCrCardDiagram.WordFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCrCaNoNull() {
                return this.IsNull(this.tableCrCardDiagram.CrCaNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCrCaNoNull() {
                this[this.tableCrCardDiagram.CrCaNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPictureNull() {
                return this.IsNull(this.tableCrCardDiagram.PictureColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPictureNull() {
                this[this.tableCrCardDiagram.PictureColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFileTypeNull() {
                return this.IsNull(this.tableCrCardDiagram.FileTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFileTypeNull() {
                this[this.tableCrCardDiagram.FileTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordFileNull() {
                return this.IsNull(this.tableCrCardDiagram.WordFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordFileNull() {
                this[this.tableCrCardDiagram.WordFileColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class QcClassRow : global::System.Data.DataRow {
            
            private QcClassDataTable tableQcClass;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal QcClassRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableQcClass = ((QcClassDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QcClId {
                get {
                    return ((int)(this[this.tableQcClass.QcClIdColumn]));
                }
                set {
                    this[this.tableQcClass.QcClIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QcClName {
                get {
                    return ((string)(this[this.tableQcClass.QcClNameColumn]));
                }
                set {
                    this[this.tableQcClass.QcClNameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class WorkCentreRow : global::System.Data.DataRow {
            
            private WorkCentreDataTable tableWorkCentre;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WorkCentreRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWorkCentre = ((WorkCentreDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WcCode {
                get {
                    return ((string)(this[this.tableWorkCentre.WcCodeColumn]));
                }
                set {
                    this[this.tableWorkCentre.WcCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WcName {
                get {
                    return ((string)(this[this.tableWorkCentre.WcNameColumn]));
                }
                set {
                    this[this.tableWorkCentre.WcNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Note {
                get {
                    try {
                        return ((string)(this[this.tableWorkCentre.NoteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkCentre”中列“Note”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkCentre.NoteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeptId {
                get {
                    return ((int)(this[this.tableWorkCentre.DeptIdColumn]));
                }
                set {
                    this[this.tableWorkCentre.DeptIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SectId {
                get {
                    try {
                        return ((int)(this[this.tableWorkCentre.SectIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkCentre”中列“SectId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkCentre.SectIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CalId {
                get {
                    return ((int)(this[this.tableWorkCentre.CalIdColumn]));
                }
                set {
                    this[this.tableWorkCentre.CalIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TotalTime {
                get {
                    try {
                        return ((int)(this[this.tableWorkCentre.TotalTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkCentre”中列“TotalTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkCentre.TotalTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQc {
                get {
                    try {
                        return ((bool)(this[this.tableWorkCentre.IsQcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“WorkCentre”中列“IsQc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableWorkCentre.IsQcColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Features {
                get {
                    return ((int)(this[this.tableWorkCentre.FeaturesColumn]));
                }
                set {
                    this[this.tableWorkCentre.FeaturesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CalcMode {
                get {
                    return ((int)(this[this.tableWorkCentre.CalcModeColumn]));
                }
                set {
                    this[this.tableWorkCentre.CalcModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNoteNull() {
                return this.IsNull(this.tableWorkCentre.NoteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNoteNull() {
                this[this.tableWorkCentre.NoteColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSectIdNull() {
                return this.IsNull(this.tableWorkCentre.SectIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSectIdNull() {
                this[this.tableWorkCentre.SectIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalTimeNull() {
                return this.IsNull(this.tableWorkCentre.TotalTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalTimeNull() {
                this[this.tableWorkCentre.TotalTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsQcNull() {
                return this.IsNull(this.tableWorkCentre.IsQcColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsQcNull() {
                this[this.tableWorkCentre.IsQcColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class QcConfigureRow : global::System.Data.DataRow {
            
            private QcConfigureDataTable tableQcConfigure;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal QcConfigureRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableQcConfigure = ((QcConfigureDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WcCode {
                get {
                    try {
                        return ((string)(this[this.tableQcConfigure.WcCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QcConfigure”中列“WcCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQcConfigure.WcCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QiId {
                get {
                    try {
                        return ((int)(this[this.tableQcConfigure.QiIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QcConfigure”中列“QiId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQcConfigure.QiIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefaultValue {
                get {
                    try {
                        return ((string)(this[this.tableQcConfigure.DefaultValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QcConfigure”中列“DefaultValue”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQcConfigure.DefaultValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortNum {
                get {
                    return ((int)(this[this.tableQcConfigure.SortNumColumn]));
                }
                set {
                    this[this.tableQcConfigure.SortNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcCodeNull() {
                return this.IsNull(this.tableQcConfigure.WcCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcCodeNull() {
                this[this.tableQcConfigure.WcCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQiIdNull() {
                return this.IsNull(this.tableQcConfigure.QiIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQiIdNull() {
                this[this.tableQcConfigure.QiIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultValueNull() {
                return this.IsNull(this.tableQcConfigure.DefaultValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefaultValueNull() {
                this[this.tableQcConfigure.DefaultValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EmployeeRowChangeEvent : global::System.EventArgs {
            
            private EmployeeRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EmployeeRowChangeEvent(EmployeeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EmployeeRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CraftCardRowChangeEvent : global::System.EventArgs {
            
            private CraftCardRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CraftCardRowChangeEvent(CraftCardRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CraftCardRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EquipmentRowChangeEvent : global::System.EventArgs {
            
            private EquipmentRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EquipmentRowChangeEvent(EquipmentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EquipmentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DepartmentRowChangeEvent : global::System.EventArgs {
            
            private DepartmentRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepartmentRowChangeEvent(DepartmentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepartmentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CalendarRowChangeEvent : global::System.EventArgs {
            
            private CalendarRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalendarRowChangeEvent(CalendarRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalendarRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WorkSectionRowChangeEvent : global::System.EventArgs {
            
            private WorkSectionRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkSectionRowChangeEvent(WorkSectionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkSectionRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class QcItemsRowChangeEvent : global::System.EventArgs {
            
            private QcItemsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcItemsRowChangeEvent(QcItemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcItemsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CrCardAccessListRowChangeEvent : global::System.EventArgs {
            
            private CrCardAccessListRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CrCardAccessListRowChangeEvent(CrCardAccessListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CrCardAccessListRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CrCardDiagramRowChangeEvent : global::System.EventArgs {
            
            private CrCardDiagramRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CrCardDiagramRowChangeEvent(CrCardDiagramRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CrCardDiagramRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class QcClassRowChangeEvent : global::System.EventArgs {
            
            private QcClassRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcClassRowChangeEvent(QcClassRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcClassRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class WorkCentreRowChangeEvent : global::System.EventArgs {
            
            private WorkCentreRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkCentreRowChangeEvent(WorkCentreRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }
    }
}

#pragma warning restore 1591
