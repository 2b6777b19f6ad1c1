/*
 * Provides strongly typed table and row classes for the Ds_Base DataSet, which wrap System.Data
 * columns in named, typed members. QcConfigureDataTable creates its DataColumn fields in InitClass
 * and looks them up again by name in InitVars after cloning or deserialization. It builds its rows
 * through NewRowFromBuilder, so each row it holds is a QcConfigureRow. Each row class stores its
 * owning table when it is built and reads or writes cells through that table's column properties,
 * casting the stored object to the column's type. The GetTypedTableSchema methods describe a table
 * to XML serialization and add the dataset schema to the caller's schema set unless a matching one
 * is already there.
 */
namespace EvveRen.Base.DataSet {
    using System;
    using System.Data;
    using System.IO;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.Diagnostics;
    using System.ComponentModel;
    
    
    /// <summary>
    ///表示类型化数据集。
    ///</summary>
    public partial class Ds_Base : DataSet {
        /// <summary>
        ///表示类型化 DataTable。
        ///</summary>
        public partial class WorkCentreDataTable : TypedTableBase<WorkCentreRow> {
            /// <summary>
            /// Builds the XML schema type that describes WorkCentreDataTable and makes sure the
            /// Ds_Base dataset schema is registered in xs. The returned type has the same content
            /// whether the dataset schema is added or was already present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                // The returned type does not depend on what xs holds. Only the side effect on xs
                // changes from one call to the next.
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                // A fresh Ds_Base is created on every call to supply the namespace and the full
                // dataset schema. Each call therefore pays the cost of building a whole dataset.
                Ds_Base ds = new Ds_Base();
                // The first wildcard allows zero to decimal.MaxValue elements, meaning unbounded,
                // from the XML Schema namespace, validated laxly. This leaves room for inline
                // schema elements ahead of the data.
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second wildcard uses the diffgram namespace with MinOccurs 1 and the default
                // MaxOccurs of 1. Exactly one diffgram element must follow the optional schema
                // elements.
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // Two attributes with fixed values tie serialized content to this dataset's
                // namespace and to this table's type name. Content carrying any other value for
                // either attribute does not validate against the type.
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "WorkCentreDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // dsSchema describes the whole dataset, not only this table. That is why it is
                // compared against the schemas xs already holds for its target namespace.
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                // If xs has no schema in this target namespace, the comparison is skipped and
                // dsSchema is added directly below.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    MemoryStream s1 = new MemoryStream();
                    MemoryStream s2 = new MemoryStream();
                    try {
                        XmlSchema schema = null;
                        // dsSchema is serialized once into s1. Each candidate schema is then
                        // written into s2, which is truncated first so bytes from an earlier,
                        // longer candidate cannot remain.
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            // The length check comes before any byte is read, so candidates of a
                            // different serialized size are passed over cheaply.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The loop body is empty because the condition does the work: each
                                // pass reads one byte from each stream. It stops when s1 reaches
                                // its end or a compared pair differs. Example: for two equal
                                // 3-byte streams, s1.Position moves 1, 2, 3, and then Position
                                // equals Length.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Once s1 has been read to its end, the candidate counts as a
                                // match. The type is returned without adding dsSchema, so xs does
                                // not receive another copy of this dataset schema.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // The finally block closes both memory streams on every exit path,
                        // including the early return inside the loop and any exception thrown
                        // while a schema is written.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // This line is reached when xs held no schema in this namespace, or held some but
                // none counted as a match. In both cases the dataset schema is added before the
                // type is returned.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///表示“QcConfigure”表的强类型 DataTable。
        ///</summary>
        [Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class QcConfigureDataTable : TypedTableBase<QcConfigureRow> {
            
            /// <summary>
            /// The four column fields are filled by InitClass in the public constructor and
            /// refilled by InitVars after Clone or deserialization. The *Column properties, and any
            /// row reading cells through them, depend on these fields pointing at this table's own
            /// columns.
            /// </summary>
            private DataColumn columnWcCode;
            
            private DataColumn columnQiId;
            
            private DataColumn columnDefaultValue;
            
            private DataColumn columnSortNum;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcConfigureDataTable() {
                this.TableName = "QcConfigure";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal QcConfigureDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture name strings rather than by reference. Two
                // separate CultureInfo objects for the same culture therefore count as equal.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected QcConfigureDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WcCodeColumn {
                get {
                    return this.columnWcCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn QiIdColumn {
                get {
                    return this.columnQiId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DefaultValueColumn {
                get {
                    return this.columnDefaultValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SortNumColumn {
                get {
                    return this.columnSortNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcConfigureRow this[int index] {
                get {
                    return ((QcConfigureRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// These four typed events are raised by the OnRow* overrides below, each time after
            /// the matching base DataTable event has run.
            /// </summary>
            public event QcConfigureRowChangeEventHandler QcConfigureRowChanging;
            
            public event QcConfigureRowChangeEventHandler QcConfigureRowChanged;
            
            public event QcConfigureRowChangeEventHandler QcConfigureRowDeleting;
            
            public event QcConfigureRowChangeEventHandler QcConfigureRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddQcConfigureRow(QcConfigureRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcConfigureRow AddQcConfigureRow(string WcCode, int QiId, string DefaultValue, int SortNum) {
                QcConfigureRow rowQcConfigureRow = ((QcConfigureRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        WcCode,
                        QiId,
                        DefaultValue,
                        SortNum};
                // Values are assigned while the row is still detached, so column checks such as
                // the 20-character limit on WcCode apply before the row joins Rows.
                rowQcConfigureRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowQcConfigureRow);
                return rowQcConfigureRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                QcConfigureDataTable cln = ((QcConfigureDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new QcConfigureDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWcCode = base.Columns["WcCode"];
                this.columnQiId = base.Columns["QiId"];
                this.columnDefaultValue = base.Columns["DefaultValue"];
                this.columnSortNum = base.Columns["SortNum"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWcCode = new DataColumn("WcCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcCode);
                this.columnQiId = new DataColumn("QiId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnQiId);
                this.columnDefaultValue = new DataColumn("DefaultValue", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultValue);
                this.columnSortNum = new DataColumn("SortNum", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortNum);
                // WcCode is limited to 20 characters and DefaultValue to 200. SortNum is the only
                // column here that rejects DBNull; WcCode, QiId and DefaultValue accept it.
                this.columnWcCode.MaxLength = 20;
                this.columnDefaultValue.MaxLength = 200;
                this.columnSortNum.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcConfigureRow NewQcConfigureRow() {
                return ((QcConfigureRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new QcConfigureRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override Type GetRowType() {
                return typeof(QcConfigureRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.QcConfigureRowChanged != null)) {
                    this.QcConfigureRowChanged(this, new QcConfigureRowChangeEvent(((QcConfigureRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.QcConfigureRowChanging != null)) {
                    this.QcConfigureRowChanging(this, new QcConfigureRowChangeEvent(((QcConfigureRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.QcConfigureRowDeleted != null)) {
                    this.QcConfigureRowDeleted(this, new QcConfigureRowChangeEvent(((QcConfigureRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.QcConfigureRowDeleting != null)) {
                    this.QcConfigureRowDeleting(this, new QcConfigureRowChangeEvent(((QcConfigureRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveQcConfigureRow(QcConfigureRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Same construction as WorkCentreDataTable.GetTypedTableSchema except for the
            /// tableTypeName value. The XmlSchemaProviderAttribute on this class names the method,
            /// so XML serialization calls it to obtain the table's schema type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                Ds_Base ds = new Ds_Base();
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // This fixed value is what separates this table's schema type from the otherwise
                // identical type built for WorkCentreDataTable.
                attribute2.FixedValue = "QcConfigureDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                // The same byte-by-byte comparison as in the WorkCentre method decides whether
                // dsSchema is added to xs.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    MemoryStream s1 = new MemoryStream();
                    MemoryStream s2 = new MemoryStream();
                    try {
                        XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    // A schema that compares equal means xs is left unchanged and
                                    // only the type is returned.
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // No equal schema was found in xs, so the dataset schema is registered before the
                // type is returned.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///表示来自“Employee”表的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EmployeeRow : DataRow {
            
            /// <summary>
            /// Set once in the constructor. Every property reads its column through this cached
            /// table rather than looking up this.Table again.
            /// </summary>
            private EmployeeDataTable tableEmployee;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EmployeeRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableEmployee = ((EmployeeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EmpId {
                get {
                    return ((string)(this[this.tableEmployee.EmpIdColumn]));
                }
                set {
                    this[this.tableEmployee.EmpIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WcCode {
                get {
                    return ((string)(this[this.tableEmployee.WcCodeColumn]));
                }
                set {
                    this[this.tableEmployee.WcCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EmpName {
                get {
                    return ((string)(this[this.tableEmployee.EmpNameColumn]));
                }
                set {
                    this[this.tableEmployee.EmpNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Duty {
                get {
                    try {
                        return ((string)(this[this.tableEmployee.DutyColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Employee”中列“Duty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployee.DutyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Skill {
                get {
                    try {
                        return ((string)(this[this.tableEmployee.SkillColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Employee”中列“Skill”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployee.SkillColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Memo {
                get {
                    try {
                        return ((string)(this[this.tableEmployee.MemoColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Employee”中列“Memo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployee.MemoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDutyNull() {
                return this.IsNull(this.tableEmployee.DutyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDutyNull() {
                this[this.tableEmployee.DutyColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSkillNull() {
                return this.IsNull(this.tableEmployee.SkillColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSkillNull() {
                this[this.tableEmployee.SkillColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMemoNull() {
                return this.IsNull(this.tableEmployee.MemoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMemoNull() {
                this[this.tableEmployee.MemoColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示来自“CraftCard”表的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CraftCardRow : DataRow {
            
            /// <summary>
            /// Cached at construction from this.Table and used by both properties to reach their
            /// columns.
            /// </summary>
            private CraftCardDataTable tableCraftCard;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CraftCardRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableCraftCard = ((CraftCardDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CardNo {
                get {
                    return ((string)(this[this.tableCraftCard.CardNoColumn]));
                }
                set {
                    this[this.tableCraftCard.CardNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CardName {
                get {
                    return ((string)(this[this.tableCraftCard.CardNameColumn]));
                }
                set {
                    this[this.tableCraftCard.CardNameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///表示来自“Equipment”表的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EquipmentRow : DataRow {
            
            /// <summary>
            /// Cached at construction and used by every property and null helper to reach its
            /// column.
            /// </summary>
            private EquipmentDataTable tableEquipment;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EquipmentRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableEquipment = ((EquipmentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EquiId {
                get {
                    return ((int)(this[this.tableEquipment.EquiIdColumn]));
                }
                set {
                    this[this.tableEquipment.EquiIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WcCode {
                get {
                    return ((string)(this[this.tableEquipment.WcCodeColumn]));
                }
                set {
                    this[this.tableEquipment.WcCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EquiName {
                get {
                    return ((string)(this[this.tableEquipment.EquiNameColumn]));
                }
                set {
                    this[this.tableEquipment.EquiNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EquiQry {
                get {
                    try {
                        return ((int)(this[this.tableEquipment.EquiQryColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Equipment”中列“EquiQry”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEquipment.EquiQryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Memo {
                get {
                    try {
                        return ((string)(this[this.tableEquipment.MemoColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Equipment”中列“Memo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEquipment.MemoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEquiQryNull() {
                return this.IsNull(this.tableEquipment.EquiQryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEquiQryNull() {
                this[this.tableEquipment.EquiQryColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMemoNull() {
                return this.IsNull(this.tableEquipment.MemoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMemoNull() {
                this[this.tableEquipment.MemoColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示来自“Department”表的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DepartmentRow : DataRow {
            
            /// <summary>
            /// Cached at construction and used to reach each Department column.
            /// </summary>
            private DepartmentDataTable tableDepartment;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DepartmentRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableDepartment = ((DepartmentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeptId {
                get {
                    return ((int)(this[this.tableDepartment.DeptIdColumn]));
                }
                set {
                    this[this.tableDepartment.DeptIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeptName {
                get {
                    return ((string)(this[this.tableDepartment.DeptNameColumn]));
                }
                set {
                    this[this.tableDepartment.DeptNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PaDeptId {
                get {
                    return ((int)(this[this.tableDepartment.PaDeptIdColumn]));
                }
                set {
                    this[this.tableDepartment.PaDeptIdColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///表示来自“Calendar”表的强类型行。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CalendarRow : DataRow {
            
            /// <summary>
            /// Cached at construction from this.Table. Each weekday property reaches its column
            /// through it.
            /// </summary>
            private CalendarDataTable tableCalendar;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CalendarRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableCalendar = ((CalendarDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CalId {
                get {
                    return ((int)(this[this.tableCalendar.CalIdColumn]));
                }
                set {
                    this[this.tableCalendar.CalIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CalName {
                get {
                    return ((string)(this[this.tableCalendar.CalNameColumn]));
                }
                set {
                    this[this.tableCalendar.CalNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Mon {
                get {
                    try {
                        return ((bool)(this[this.tableCalendar.MonColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Mon”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.MonColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Tues {
                get {
                    try {
                        return ((bool)(this[this.tableCalendar.TuesColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Tues”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.TuesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Wed {
                get {
                    try {
                        return ((bool)(this[this.tableCalendar.WedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Wed”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.WedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Thur {
                get {
                    try {
                        return ((bool)(this[this.tableCalendar.ThurColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Thur”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.ThurColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Fri {
                get {
                    try {
                        return ((bool)(this[this.tableCalendar.FriColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Fri”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.FriColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Sat {
                get {
                    try {
                        return ((bool)(this[this.tableCalendar.SatColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Sat”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.SatColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Sun {
                get {
                    try {
                        return ((bool)(this[this.tableCalendar.SunColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Sun”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.SunColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Mon2 {
                get {
                    try {
                        return ((int)(this[this.tableCalendar.Mon2Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Mon2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.Mon2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Tues2 {
                get {
                    try {
                        return ((int)(this[this.tableCalendar.Tues2Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Tues2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.Tues2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Wed2 {
                get {
                    try {
                        return ((int)(this[this.tableCalendar.Wed2Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Wed2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.Wed2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Thur2 {
                get {
                    try {
                        return ((int)(this[this.tableCalendar.Thur2Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Thur2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.Thur2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Fri2 {
                get {
                    try {
                        return ((int)(this[this.tableCalendar.Fri2Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Calendar”中列“Fri2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCalendar.Fri2Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
