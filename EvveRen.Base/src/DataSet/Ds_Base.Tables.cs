#pragma warning disable 1591

namespace EvveRen.Base.DataSet {
    
    
    public partial class Ds_Base : global::System.Data.DataSet {
        
        /// <summary>
        /// BeginInit and EndInit form the DataSet's ISupportInitialize pair, and schema setup runs
        /// between them. A new instance has twelve empty tables and no rows until calling code
        /// fills them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Ds_Base() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Sets the DataSet's name and XML options and adds one instance of each table class. The
        /// call order fixes the table indexes: Calendar is Tables[0], WorkCentre Tables[6],
        /// QcConfigure Tables[7] and Department Tables[11]. Reordering these calls changes any
        /// index-based access. Adding a second table under a name already in the collection throws
        /// DuplicateNameException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName becomes the root element name when the DataSet is written out as XML or
            // as an XML schema.
            this.DataSetName = "Ds_Base";
            // With an empty Prefix, the DataSet's XML elements are written with no namespace
            // prefix.
            this.Prefix = "";
            // With EnforceConstraints on, unique and foreign-key constraints are checked as rows
            // change. If it is turned off, the checks wait until it is set back to true, and a
            // violation found at that point throws ConstraintException.
            this.EnforceConstraints = true;
            // Each table constructor has already set its TableName, so the collection keys this
            // one as "Calendar", and Tables["Calendar"] returns it.
            base.Tables.Add(new CalendarDataTable());
            base.Tables.Add(new WorkSectionDataTable());
            base.Tables.Add(new QcItemsDataTable());
            base.Tables.Add(new CrCardAccessListDataTable());
            base.Tables.Add(new CrCardDiagramDataTable());
            base.Tables.Add(new QcClassDataTable());
            // WorkCentre reuses column names from other tables with the same types: WcCode
            // (string), DeptId, SectId and CalId (int). This method only adds tables, so it
            // creates nothing here that ties values in those columns together.
            base.Tables.Add(new WorkCentreDataTable());
            // QcConfigure takes index 7, between WorkCentre and Employee. Its row events use
            // QcConfigureRowChangeEvent, declared further down.
            base.Tables.Add(new QcConfigureDataTable());
            base.Tables.Add(new EmployeeDataTable());
            base.Tables.Add(new CraftCardDataTable());
            base.Tables.Add(new EquipmentDataTable());
            base.Tables.Add(new DepartmentDataTable());
        }

        /// <summary>
        /// Returns a schema type for Ds_Base and, as a side effect, registers the full DataSet
        /// schema in the caller's XmlSchemaSet. The returned complex type holds only one xs:any
        /// wildcard limited to the DataSet's namespace. The real element definitions live in the
        /// registered schema, which the wildcard reaches through that namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A new instance is built only to supply its Namespace and schema. Its tables are
            // empty, so the cost is building the schema objects.
            Ds_Base ds = new Ds_Base();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // The wildcard accepts any element in the DataSet's namespace, so validation against
            // the returned type is left to the full schema added below.
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            // The sequence holding the single wildcard becomes the type's whole content model.
            type.Particle = sequence;
            // GetSchemaSerializable is the DataSet method that produces an XmlSchema describing
            // all the tables and columns created by InitClass.
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // The check by target namespace keeps one copy of the schema in the set. The first
            // call adds it, and a second call with the same set finds the namespace and adds
            // nothing.
            if (!xs.Contains(dsSchema.TargetNamespace)) {
                xs.Add(dsSchema);
            }
            // Only the wrapper type is returned. Callers that need the element definitions read
            // them from the XmlSchemaSet they passed in.
            return type;
        }

        /// <summary>
        /// Handler signature for the typed Calendar events. The sender is the CalendarDataTable
        /// that raised the event, and the argument carries the CalendarRow and its DataRowAction.
        /// </summary>
        public delegate void CalendarRowChangeEventHandler(object sender, CalendarRowChangeEvent e);

        /// <summary>
        /// Same shape for WorkSection: the handler receives the WorkSectionDataTable as sender and
        /// a WorkSectionRowChangeEvent as argument.
        /// </summary>
        public delegate void WorkSectionRowChangeEventHandler(object sender, WorkSectionRowChangeEvent e);

        /// <summary>
        /// QcItems handlers get a QcItemsRowChangeEvent whose row is already typed as QcItemsRow.
        /// </summary>
        public delegate void QcItemsRowChangeEventHandler(object sender, QcItemsRowChangeEvent e);

        public delegate void CrCardAccessListRowChangeEventHandler(object sender, CrCardAccessListRowChangeEvent e);

        /// <summary>
        /// CrCardDiagram handlers get a CrCardDiagramRowChangeEvent built by the table's OnRow...
        /// overrides.
        /// </summary>
        public delegate void CrCardDiagramRowChangeEventHandler(object sender, CrCardDiagramRowChangeEvent e);

        public delegate void QcClassRowChangeEventHandler(object sender, QcClassRowChangeEvent e);

        /// <summary>
        /// WorkCentre handlers receive a WorkCentreRowChangeEvent, whose Row and Action getters
        /// appear near the end of this file.
        /// </summary>
        public delegate void WorkCentreRowChangeEventHandler(object sender, WorkCentreRowChangeEvent e);

        /// <summary>
        /// QcConfigure handlers receive the QcConfigureRowChangeEvent class declared near the end
        /// of this file, which stores a row and an action.
        /// </summary>
        public delegate void QcConfigureRowChangeEventHandler(object sender, QcConfigureRowChangeEvent e);

        /// <summary>
        /// Employee handlers get an EmployeeRowChangeEvent carrying the EmployeeRow and the action.
        /// </summary>
        public delegate void EmployeeRowChangeEventHandler(object sender, EmployeeRowChangeEvent e);

        public delegate void CraftCardRowChangeEventHandler(object sender, CraftCardRowChangeEvent e);

        /// <summary>
        /// Equipment handlers get an EquipmentRowChangeEvent with the EquipmentRow that changed.
        /// </summary>
        public delegate void EquipmentRowChangeEventHandler(object sender, EquipmentRowChangeEvent e);

        /// <summary>
        /// Department handlers get a DepartmentRowChangeEvent with the DepartmentRow that changed.
        /// </summary>
        public delegate void DepartmentRowChangeEventHandler(object sender, DepartmentRowChangeEvent e);

        /// <summary>
        ///表示“Calendar”表的强类型 DataTable。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CalendarDataTable : global::System.Data.TypedTableBase<CalendarRow> {
            /// <summary>
            /// The column fields are set by InitClass during construction and reset by InitVars
            /// after Clone. The ...Column properties return them unchanged.
            /// </summary>
            private global::System.Data.DataColumn columnCalId;
            /// <summary>
            /// CalName is a string column and, with CalId, is one of only two required columns in
            /// this table.
            /// </summary>
            private global::System.Data.DataColumn columnCalName;
            /// <summary>
            /// Mon through Sun are bool columns, one per weekday name. Each may hold DBNull, so a
            /// weekday flag has three states: true, false or unset.
            /// </summary>
            private global::System.Data.DataColumn columnMon;
            private global::System.Data.DataColumn columnTues;
            private global::System.Data.DataColumn columnWed;
            private global::System.Data.DataColumn columnThur;
            private global::System.Data.DataColumn columnFri;
            private global::System.Data.DataColumn columnSat;
            private global::System.Data.DataColumn columnSun;
            /// <summary>
            /// Mon2 through Sun2 are int columns that pair by name with the bool weekday columns
            /// above. They are also nullable.
            /// </summary>
            private global::System.Data.DataColumn columnMon2;
            private global::System.Data.DataColumn columnTues2;
            private global::System.Data.DataColumn columnWed2;
            private global::System.Data.DataColumn columnThur2;
            private global::System.Data.DataColumn columnFri2;
            private global::System.Data.DataColumn columnSat2;
            private global::System.Data.DataColumn columnSun2;
            /// <summary>
            /// TableName is set before InitClass, so the table has its name when the columns are
            /// added and when Ds_Base adds it to its Tables collection. Column creation runs inside
            /// the table's own BeginInit/EndInit pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalendarDataTable() {
                this.TableName = "Calendar";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Column properties hand out the DataColumn object itself. row[column] indexing with
            /// it skips the string-name lookup that row["CalId"] performs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CalIdColumn {
                get {
                    return this.columnCalId;
                }
            }
            /// <summary>
            /// Returns the required CalName column, created at ordinal 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CalNameColumn {
                get {
                    return this.columnCalName;
                }
            }
            /// <summary>
            /// Returns the Mon column, ordinal 2. It is the first of the seven bool weekday
            /// columns, which run through Sun at ordinal 8.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MonColumn {
                get {
                    return this.columnMon;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TuesColumn {
                get {
                    return this.columnTues;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WedColumn {
                get {
                    return this.columnWed;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ThurColumn {
                get {
                    return this.columnThur;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FriColumn {
                get {
                    return this.columnFri;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SatColumn {
                get {
                    return this.columnSat;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SunColumn {
                get {
                    return this.columnSun;
                }
            }
            /// <summary>
            /// Returns Mon2, ordinal 9. It is the first of the seven int columns, which end with
            /// Sun2 at ordinal 15.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mon2Column {
                get {
                    return this.columnMon2;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Tues2Column {
                get {
                    return this.columnTues2;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Wed2Column {
                get {
                    return this.columnWed2;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Thur2Column {
                get {
                    return this.columnThur2;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Fri2Column {
                get {
                    return this.columnFri2;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Sat2Column {
                get {
                    return this.columnSat2;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Sun2Column {
                get {
                    return this.columnSun2;
                }
            }
            /// <summary>
            /// The typed events mirror DataTable's RowChanging, RowChanged, RowDeleting and
            /// RowDeleted, but their argument already holds a CalendarRow. Only the OnRow...
            /// overrides below raise them.
            /// </summary>
            public event CalendarRowChangeEventHandler CalendarRowChanging;

            /// <summary>
            /// Raised after a Calendar row change has been applied, following the untyped
            /// RowChanged event.
            /// </summary>
            public event CalendarRowChangeEventHandler CalendarRowChanged;

            /// <summary>
            /// Raised before a Calendar row is marked deleted. Handlers can still read its current
            /// values.
            /// </summary>
            public event CalendarRowChangeEventHandler CalendarRowDeleting;

            /// <summary>
            /// Raised after a Calendar row has moved to the Deleted state.
            /// </summary>
            public event CalendarRowChangeEventHandler CalendarRowDeleted;

            /// <summary>
            /// base.Clone builds the copy through CreateInstance and copies the schema without
            /// rows. InitVars then reads the copy's Columns by name, so each accessor on the clone
            /// returns a column of the clone and not of this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // The cast succeeds because CreateInstance returns a CalendarDataTable. If
                // CreateInstance returned any other DataTable, this line would throw
                // InvalidCastException.
                CalendarDataTable cln = ((CalendarDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Returning the typed class makes DataTable's Clone and Copy produce a
            /// CalendarDataTable instead of a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CalendarDataTable();
            }

            /// <summary>
            /// Looks up each column by its exact name. DataColumnCollection's string indexer
            /// returns null for an unknown name, so if a column is renamed in InitClass and not
            /// here, that field becomes null after Clone. The method is internal, so other code in
            /// the assembly can call it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCalId = base.Columns["CalId"];
                this.columnCalName = base.Columns["CalName"];
                this.columnMon = base.Columns["Mon"];
                this.columnTues = base.Columns["Tues"];
                this.columnWed = base.Columns["Wed"];
                this.columnThur = base.Columns["Thur"];
                this.columnFri = base.Columns["Fri"];
                this.columnSat = base.Columns["Sat"];
                this.columnSun = base.Columns["Sun"];
                this.columnMon2 = base.Columns["Mon2"];
                this.columnTues2 = base.Columns["Tues2"];
                this.columnWed2 = base.Columns["Wed2"];
                this.columnThur2 = base.Columns["Thur2"];
                this.columnFri2 = base.Columns["Fri2"];
                this.columnSat2 = base.Columns["Sat2"];
                this.columnSun2 = base.Columns["Sun2"];
            }

            /// <summary>
            /// Creates sixteen columns in call order, so the ordinals follow the calls: CalId 0,
            /// CalName 1, Mon 2 through Sun 8, and Mon2 9 through Sun2 15. MappingType.Element
            /// writes each column as a child element in XML. The null expression makes each one a
            /// stored value, not a computed one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each column is built and then added at once. Adding a second column with a name
                // already in the table throws DuplicateNameException.
                this.columnCalId = new global::System.Data.DataColumn("CalId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCalId);
                this.columnCalName = new global::System.Data.DataColumn("CalName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCalName);
                this.columnMon = new global::System.Data.DataColumn("Mon", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMon);
                this.columnTues = new global::System.Data.DataColumn("Tues", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTues);
                this.columnWed = new global::System.Data.DataColumn("Wed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWed);
                this.columnThur = new global::System.Data.DataColumn("Thur", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThur);
                this.columnFri = new global::System.Data.DataColumn("Fri", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFri);
                this.columnSat = new global::System.Data.DataColumn("Sat", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSat);
                this.columnSun = new global::System.Data.DataColumn("Sun", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSun);
                this.columnMon2 = new global::System.Data.DataColumn("Mon2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMon2);
                this.columnTues2 = new global::System.Data.DataColumn("Tues2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTues2);
                this.columnWed2 = new global::System.Data.DataColumn("Wed2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWed2);
                this.columnThur2 = new global::System.Data.DataColumn("Thur2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThur2);
                this.columnFri2 = new global::System.Data.DataColumn("Fri2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFri2);
                this.columnSat2 = new global::System.Data.DataColumn("Sat2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSat2);
                this.columnSun2 = new global::System.Data.DataColumn("Sun2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSun2);
                // Only CalId and CalName are required. A row left with DBNull in either throws
                // NoNullAllowedException when it is added or its edit ends, while the fourteen
                // weekday columns accept DBNull.
                this.columnCalId.AllowDBNull = false;
                this.columnCalName.AllowDBNull = false;
            }

            /// <summary>
            /// DataTable calls this whenever it needs a new row object, so NewRow, Rows.Add with
            /// values, and loading data all create CalendarRow instances. That is why the casts in
            /// the OnRow... overrides hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CalendarRow(builder);
            }

            /// <summary>
            /// Tells DataTable which element type to use for the row arrays it creates, such as the
            /// array Select returns, so those arrays can be cast to CalendarRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CalendarRow);
            }

            /// <summary>
            /// base.OnRowChanged runs first and raises the untyped RowChanged event, so subscribers
            /// to both events see the untyped one first. The typed event then fires with the same
            /// DataRowAction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // When there are no typed subscribers, the null check skips building the event
                // argument.
                if ((this.CalendarRowChanged != null)) {
                    this.CalendarRowChanged(this, new CalendarRowChangeEvent(((CalendarRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before a proposed change is committed. An exception from an untyped or typed
            /// handler propagates out of the edit, and the change is not applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CalendarRowChanging != null)) {
                    this.CalendarRowChanging(this, new CalendarRowChangeEvent(((CalendarRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// When this runs the row is already Deleted. Reading its current column values throws
            /// DeletedRowInaccessibleException, so handlers have to read them with
            /// DataRowVersion.Original.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CalendarRowDeleted != null)) {
                    this.CalendarRowDeleted(this, new CalendarRowChangeEvent(((CalendarRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs while the row still holds current values. An exception from a handler
            /// propagates out of Delete, and the row stays undeleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CalendarRowDeleting != null)) {
                    this.CalendarRowDeleting(this, new CalendarRowChangeEvent(((CalendarRow)(e.Row)), e.Action));
                }
            }

        }

        /// <summary>
        ///表示“WorkSection”表的强类型 DataTable。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WorkSectionDataTable : global::System.Data.TypedTableBase<WorkSectionRow> {
            /// <summary>
            /// SectId is an int column. WorkCentre has a SectId column of the same type, which is
            /// nullable there but required here.
            /// </summary>
            private global::System.Data.DataColumn columnSectId;
            /// <summary>
            /// SectName is a string column and, like SectId, cannot be DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnSectName;
            /// <summary>
            /// Same build order as the other tables: name first, then columns inside
            /// BeginInit/EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkSectionDataTable() {
                this.TableName = "WorkSection";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the SectId column at ordinal 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SectIdColumn {
                get {
                    return this.columnSectId;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SectNameColumn {
                get {
                    return this.columnSectName;
                }
            }
            /// <summary>
            /// Typed WorkSection events. They fire only from the OnRow... overrides of this class,
            /// after the matching untyped events.
            /// </summary>
            public event WorkSectionRowChangeEventHandler WorkSectionRowChanging;

            public event WorkSectionRowChangeEventHandler WorkSectionRowChanged;

            public event WorkSectionRowChangeEventHandler WorkSectionRowDeleting;

            public event WorkSectionRowChangeEventHandler WorkSectionRowDeleted;

            /// <summary>
            /// After the schema-only copy is made, InitVars rebinds the two column fields to the
            /// clone's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                WorkSectionDataTable cln = ((WorkSectionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes Clone and Copy return a WorkSectionDataTable, so the cast in Clone holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkSectionDataTable();
            }

            /// <summary>
            /// Rebinds both fields by name. A name missing from Columns leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSectId = base.Columns["SectId"];
                this.columnSectName = base.Columns["SectName"];
            }

            /// <summary>
            /// Two columns, SectId at ordinal 0 and SectName at 1, both required. A WorkSection row
            /// needs both values before it can be added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSectId = new global::System.Data.DataColumn("SectId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSectId);
                this.columnSectName = new global::System.Data.DataColumn("SectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSectName);
                this.columnSectId.AllowDBNull = false;
                this.columnSectName.AllowDBNull = false;
            }

            /// <summary>
            /// Makes every row of this table a WorkSectionRow, which the casts in the event
            /// overrides depend on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkSectionRow(builder);
            }

            /// <summary>
            /// Gives DataTable the WorkSectionRow type for the typed arrays it builds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WorkSectionRow);
            }

            /// <summary>
            /// Raises the untyped RowChanged event first, then the typed WorkSectionRowChanged
            /// event with the row cast to WorkSectionRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.WorkSectionRowChanged != null)) {
                    this.WorkSectionRowChanged(this, new WorkSectionRowChangeEvent(((WorkSectionRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the change is applied. A handler that throws stops the edit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.WorkSectionRowChanging != null)) {
                    this.WorkSectionRowChanging(this, new WorkSectionRowChangeEvent(((WorkSectionRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row is already Deleted here, so only its Original version can be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.WorkSectionRowDeleted != null)) {
                    this.WorkSectionRowDeleted(this, new WorkSectionRowChangeEvent(((WorkSectionRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before deletion, while the row's current values are still readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.WorkSectionRowDeleting != null)) {
                    this.WorkSectionRowDeleting(this, new WorkSectionRowChangeEvent(((WorkSectionRow)(e.Row)), e.Action));
                }
            }

        }

        /// <summary>
        ///表示“QcItems”表的强类型 DataTable。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class QcItemsDataTable : global::System.Data.TypedTableBase<QcItemsRow> {
            /// <summary>
            /// QiId is an int column. The table has no nullable column: InitClass marks all four as
            /// required.
            /// </summary>
            private global::System.Data.DataColumn columnQiId;
            /// <summary>
            /// QiClass holds an int. QcClass has an int column named QcClId of the same type.
            /// </summary>
            private global::System.Data.DataColumn columnQiClass;
            private global::System.Data.DataColumn columnQiName;
            /// <summary>
            /// SortNum is a required int, so each QcItems row must carry a number in it.
            /// </summary>
            private global::System.Data.DataColumn columnSortNum;
            /// <summary>
            /// Names the table QcItems before its four columns are created.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcItemsDataTable() {
                this.TableName = "QcItems";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the QiId column at ordinal 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QiIdColumn {
                get {
                    return this.columnQiId;
                }
            }
            /// <summary>
            /// Returns the QiClass column at ordinal 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QiClassColumn {
                get {
                    return this.columnQiClass;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QiNameColumn {
                get {
                    return this.columnQiName;
                }
            }
            /// <summary>
            /// Returns the SortNum column at ordinal 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortNumColumn {
                get {
                    return this.columnSortNum;
                }
            }
            /// <summary>
            /// Typed QcItems events, raised by the overrides below after the untyped DataTable
            /// events.
            /// </summary>
            public event QcItemsRowChangeEventHandler QcItemsRowChanging;

            public event QcItemsRowChangeEventHandler QcItemsRowChanged;

            public event QcItemsRowChangeEventHandler QcItemsRowDeleting;

            public event QcItemsRowChangeEventHandler QcItemsRowDeleted;

            /// <summary>
            /// The schema-only copy gets its four column fields reset by InitVars, so accessors on
            /// the clone refer to the clone's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                QcItemsDataTable cln = ((QcItemsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Returning the typed table keeps Clone's cast valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new QcItemsDataTable();
            }

            /// <summary>
            /// Reads the four columns back from Columns by name. The strings must match those used
            /// in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnQiId = base.Columns["QiId"];
                this.columnQiClass = base.Columns["QiClass"];
                this.columnQiName = base.Columns["QiName"];
                this.columnSortNum = base.Columns["SortNum"];
            }

            /// <summary>
            /// Four columns with ordinals QiId 0, QiClass 1, QiName 2 and SortNum 3. All four are
            /// required, so leaving any at DBNull throws NoNullAllowedException when the row is
            /// added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnQiId = new global::System.Data.DataColumn("QiId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQiId);
                this.columnQiClass = new global::System.Data.DataColumn("QiClass", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQiClass);
                this.columnQiName = new global::System.Data.DataColumn("QiName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQiName);
                this.columnSortNum = new global::System.Data.DataColumn("SortNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortNum);
                this.columnQiId.AllowDBNull = false;
                this.columnQiClass.AllowDBNull = false;
                this.columnQiName.AllowDBNull = false;
                this.columnSortNum.AllowDBNull = false;
            }

            /// <summary>
            /// Every QcItems row is created as a QcItemsRow through this factory.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new QcItemsRow(builder);
            }

            /// <summary>
            /// Typed arrays made by DataTable, such as Select results, use QcItemsRow as their
            /// element type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(QcItemsRow);
            }

            /// <summary>
            /// The untyped RowChanged event fires first, then QcItemsRowChanged, and both carry the
            /// same action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.QcItemsRowChanged != null)) {
                    this.QcItemsRowChanged(this, new QcItemsRowChangeEvent(((QcItemsRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before a QcItems change is applied. An exception from a handler cancels the
            /// edit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.QcItemsRowChanging != null)) {
                    this.QcItemsRowChanging(this, new QcItemsRowChangeEvent(((QcItemsRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Deleted rows expose only their Original values, so handlers here have to read that
            /// version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.QcItemsRowDeleted != null)) {
                    this.QcItemsRowDeleted(this, new QcItemsRowChangeEvent(((QcItemsRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs while the QcItems row can still be read normally, before it is marked deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.QcItemsRowDeleting != null)) {
                    this.QcItemsRowDeleting(this, new QcItemsRowChangeEvent(((QcItemsRow)(e.Row)), e.Action));
                }
            }

        }

        /// <summary>
        ///表示“CrCardAccessList”表的强类型 DataTable。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CrCardAccessListDataTable : global::System.Data.TypedTableBase<CrCardAccessListRow> {
            /// <summary>
            /// CardNo is a string column of the same type as CraftCard's CardNo.
            /// </summary>
            private global::System.Data.DataColumn columnCardNo;
            /// <summary>
            /// PageNo is an int column. CrCardDiagram has a PageNo column of the same type.
            /// </summary>
            private global::System.Data.DataColumn columnPageNo;
            /// <summary>
            /// WcCode is a string column, the type WcCode has in WorkCentre, Employee and
            /// Equipment.
            /// </summary>
            private global::System.Data.DataColumn columnWcCode;
            /// <summary>
            /// Names the table CrCardAccessList and creates its three columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CrCardAccessListDataTable() {
                this.TableName = "CrCardAccessList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the CardNo column at ordinal 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CardNoColumn {
                get {
                    return this.columnCardNo;
                }
            }
            /// <summary>
            /// Returns the PageNo column at ordinal 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PageNoColumn {
                get {
                    return this.columnPageNo;
                }
            }
            /// <summary>
            /// Returns the WcCode column at ordinal 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcCodeColumn {
                get {
                    return this.columnWcCode;
                }
            }
            /// <summary>
            /// Typed events for CrCardAccessList rows, raised only by this class's overrides.
            /// </summary>
            public event CrCardAccessListRowChangeEventHandler CrCardAccessListRowChanging;

            public event CrCardAccessListRowChangeEventHandler CrCardAccessListRowChanged;

            public event CrCardAccessListRowChangeEventHandler CrCardAccessListRowDeleting;

            public event CrCardAccessListRowChangeEventHandler CrCardAccessListRowDeleted;

            /// <summary>
            /// Clone rebinds CardNo, PageNo and WcCode to the copy's columns through InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CrCardAccessListDataTable cln = ((CrCardAccessListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Gives DataTable a CrCardAccessListDataTable to clone into.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CrCardAccessListDataTable();
            }

            /// <summary>
            /// Rebinds the three fields by column name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCardNo = base.Columns["CardNo"];
                this.columnPageNo = base.Columns["PageNo"];
                this.columnWcCode = base.Columns["WcCode"];
            }

            /// <summary>
            /// Three columns, CardNo 0 (string), PageNo 1 (int) and WcCode 2 (string), all
            /// required. A row can be added only when all three hold values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCardNo = new global::System.Data.DataColumn("CardNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCardNo);
                this.columnPageNo = new global::System.Data.DataColumn("PageNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPageNo);
                this.columnWcCode = new global::System.Data.DataColumn("WcCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcCode);
                this.columnCardNo.AllowDBNull = false;
                this.columnPageNo.AllowDBNull = false;
                this.columnWcCode.AllowDBNull = false;
            }

            /// <summary>
            /// Rows of this table are created as CrCardAccessListRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CrCardAccessListRow(builder);
            }

            /// <summary>
            /// DataTable builds its row arrays for this table with CrCardAccessListRow as the
            /// element type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CrCardAccessListRow);
            }

            /// <summary>
            /// e.Action is passed through unchanged. For example it is DataRowAction.Add when a new
            /// row joins the table and DataRowAction.Change when an edit ends.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CrCardAccessListRowChanged != null)) {
                    this.CrCardAccessListRowChanged(this, new CrCardAccessListRowChangeEvent(((CrCardAccessListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before the change is stored, after the untyped RowChanging event. An
            /// exception from a handler stops the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CrCardAccessListRowChanging != null)) {
                    this.CrCardAccessListRowChanging(this, new CrCardAccessListRowChangeEvent(((CrCardAccessListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised after the row is marked deleted. Its current values can no longer be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CrCardAccessListRowDeleted != null)) {
                    this.CrCardAccessListRowDeleted(this, new CrCardAccessListRowChangeEvent(((CrCardAccessListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before the row is marked deleted, so its current values are still available.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CrCardAccessListRowDeleting != null)) {
                    this.CrCardAccessListRowDeleting(this, new CrCardAccessListRowChangeEvent(((CrCardAccessListRow)(e.Row)), e.Action));
                }
            }

        }

        /// <summary>
        ///表示“CrCardDiagram”表的强类型 DataTable。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CrCardDiagramDataTable : global::System.Data.TypedTableBase<CrCardDiagramRow> {
            /// <summary>
            /// CrCaNo is a nullable string. It is a separate column from CrCardAccessList's CardNo,
            /// with a different name.
            /// </summary>
            private global::System.Data.DataColumn columnCrCaNo;
            /// <summary>
            /// PageNo is an int and the only required column of this table.
            /// </summary>
            private global::System.Data.DataColumn columnPageNo;
            /// <summary>
            /// Picture holds a byte[] value. It may be DBNull, so readers have to check for DBNull
            /// before casting.
            /// </summary>
            private global::System.Data.DataColumn columnPicture;
            /// <summary>
            /// FileType is a nullable string column.
            /// </summary>
            private global::System.Data.DataColumn columnFileType;
            /// <summary>
            /// WordFile is a second byte[] column and is also nullable.
            /// </summary>
            private global::System.Data.DataColumn columnWordFile;
            /// <summary>
            /// Names the table CrCardDiagram and creates its five columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CrCardDiagramDataTable() {
                this.TableName = "CrCardDiagram";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the CrCaNo column at ordinal 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CrCaNoColumn {
                get {
                    return this.columnCrCaNo;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PageNoColumn {
                get {
                    return this.columnPageNo;
                }
            }
            /// <summary>
            /// Returns the Picture column, a byte[] column at ordinal 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PictureColumn {
                get {
                    return this.columnPicture;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FileTypeColumn {
                get {
                    return this.columnFileType;
                }
            }
            /// <summary>
            /// Returns the WordFile column, a byte[] column at ordinal 4.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WordFileColumn {
                get {
                    return this.columnWordFile;
                }
            }
            /// <summary>
            /// Typed CrCardDiagram events. Their arguments carry a CrCardDiagramRow.
            /// </summary>
            public event CrCardDiagramRowChangeEventHandler CrCardDiagramRowChanging;

            public event CrCardDiagramRowChangeEventHandler CrCardDiagramRowChanged;

            public event CrCardDiagramRowChangeEventHandler CrCardDiagramRowDeleting;

            public event CrCardDiagramRowChangeEventHandler CrCardDiagramRowDeleted;

            /// <summary>
            /// After the schema copy, InitVars points the five fields at the clone's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CrCardDiagramDataTable cln = ((CrCardDiagramDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Returning the typed table lets Clone cast the copy.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CrCardDiagramDataTable();
            }

            /// <summary>
            /// Looks up all five columns by name, including the two byte[] columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCrCaNo = base.Columns["CrCaNo"];
                this.columnPageNo = base.Columns["PageNo"];
                this.columnPicture = base.Columns["Picture"];
                this.columnFileType = base.Columns["FileType"];
                this.columnWordFile = base.Columns["WordFile"];
            }

            /// <summary>
            /// Five columns with ordinals CrCaNo 0, PageNo 1, Picture 2, FileType 3 and WordFile 4.
            /// Only PageNo is marked required, so a row holding nothing but a PageNo value can be
            /// added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCrCaNo = new global::System.Data.DataColumn("CrCaNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrCaNo);
                this.columnPageNo = new global::System.Data.DataColumn("PageNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPageNo);
                this.columnPicture = new global::System.Data.DataColumn("Picture", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPicture);
                this.columnFileType = new global::System.Data.DataColumn("FileType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileType);
                this.columnWordFile = new global::System.Data.DataColumn("WordFile", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordFile);
                // CrCaNo, Picture, FileType and WordFile stay nullable because only PageNo gets
                // AllowDBNull set to false.
                this.columnPageNo.AllowDBNull = false;
            }

            /// <summary>
            /// Creates each row of this table as a CrCardDiagramRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CrCardDiagramRow(builder);
            }

            /// <summary>
            /// Gives DataTable the CrCardDiagramRow type for its typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CrCardDiagramRow);
            }

            /// <summary>
            /// The untyped RowChanged event fires first, then CrCardDiagramRowChanged with the cast
            /// row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CrCardDiagramRowChanged != null)) {
                    this.CrCardDiagramRowChanged(this, new CrCardDiagramRowChangeEvent(((CrCardDiagramRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Handlers see the proposed change before it is applied. Throwing stops it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CrCardDiagramRowChanging != null)) {
                    this.CrCardDiagramRowChanging(this, new CrCardDiagramRowChangeEvent(((CrCardDiagramRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row is already Deleted here. Read its values with DataRowVersion.Original.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CrCardDiagramRowDeleted != null)) {
                    this.CrCardDiagramRowDeleted(this, new CrCardDiagramRowChangeEvent(((CrCardDiagramRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row's current values, including any byte[] content, are still readable here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CrCardDiagramRowDeleting != null)) {
                    this.CrCardDiagramRowDeleting(this, new CrCardDiagramRowChangeEvent(((CrCardDiagramRow)(e.Row)), e.Action));
                }
            }

        }

        /// <summary>
        ///表示“QcClass”表的强类型 DataTable。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class QcClassDataTable : global::System.Data.TypedTableBase<QcClassRow> {
            /// <summary>
            /// QcClId is an int column, the same type as QcItems.QiClass.
            /// </summary>
            private global::System.Data.DataColumn columnQcClId;
            /// <summary>
            /// QcClName is a required string column.
            /// </summary>
            private global::System.Data.DataColumn columnQcClName;
            /// <summary>
            /// Names the table QcClass and adds its two columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcClassDataTable() {
                this.TableName = "QcClass";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the QcClId column at ordinal 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcClIdColumn {
                get {
                    return this.columnQcClId;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcClNameColumn {
                get {
                    return this.columnQcClName;
                }
            }
            /// <summary>
            /// Typed QcClass events, raised from the overrides of this class.
            /// </summary>
            public event QcClassRowChangeEventHandler QcClassRowChanging;

            public event QcClassRowChangeEventHandler QcClassRowChanged;

            public event QcClassRowChangeEventHandler QcClassRowDeleting;

            public event QcClassRowChangeEventHandler QcClassRowDeleted;

            /// <summary>
            /// InitVars rebinds QcClId and QcClName on the copy, so its accessors return the copy's
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                QcClassDataTable cln = ((QcClassDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets DataTable create a QcClassDataTable when cloning.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new QcClassDataTable();
            }

            /// <summary>
            /// Rebinds the two fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnQcClId = base.Columns["QcClId"];
                this.columnQcClName = base.Columns["QcClName"];
            }

            /// <summary>
            /// Two columns, QcClId 0 and QcClName 1, both required.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnQcClId = new global::System.Data.DataColumn("QcClId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcClId);
                this.columnQcClName = new global::System.Data.DataColumn("QcClName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcClName);
                this.columnQcClId.AllowDBNull = false;
                this.columnQcClName.AllowDBNull = false;
            }

            /// <summary>
            /// Rows are created as QcClassRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new QcClassRow(builder);
            }

            /// <summary>
            /// DataTable builds typed QcClassRow arrays using this type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(QcClassRow);
            }

            /// <summary>
            /// The untyped event is raised first, then QcClassRowChanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.QcClassRowChanged != null)) {
                    this.QcClassRowChanged(this, new QcClassRowChangeEvent(((QcClassRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the change is applied. A throwing handler cancels it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.QcClassRowChanging != null)) {
                    this.QcClassRowChanging(this, new QcClassRowChangeEvent(((QcClassRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// After deletion, only Original values of the row can be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.QcClassRowDeleted != null)) {
                    this.QcClassRowDeleted(this, new QcClassRowChangeEvent(((QcClassRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.QcClassRowDeleting != null)) {
                    this.QcClassRowDeleting(this, new QcClassRowChangeEvent(((QcClassRow)(e.Row)), e.Action));
                }
            }

        }

        /// <summary>
        ///表示“WorkCentre”表的强类型 DataTable。
        ///</summary>
        public partial class WorkCentreDataTable : global::System.Data.TypedTableBase<WorkCentreRow> {
            /// <summary>
            /// WcCode is a required string column. Employee, Equipment and CrCardAccessList each
            /// have a WcCode string column.
            /// </summary>
            private global::System.Data.DataColumn columnWcCode;
            /// <summary>
            /// WcName is a required string column.
            /// </summary>
            private global::System.Data.DataColumn columnWcName;
            /// <summary>
            /// Note is a nullable string column.
            /// </summary>
            private global::System.Data.DataColumn columnNote;
            /// <summary>
            /// DeptId is a required int with the same name and type as Department.DeptId.
            /// </summary>
            private global::System.Data.DataColumn columnDeptId;
            /// <summary>
            /// SectId is a nullable int. WorkSection has a SectId of the same type, which is
            /// required there.
            /// </summary>
            private global::System.Data.DataColumn columnSectId;
            /// <summary>
            /// CalId is a required int with the same name and type as Calendar.CalId.
            /// </summary>
            private global::System.Data.DataColumn columnCalId;
            /// <summary>
            /// TotalTime is a nullable int column.
            /// </summary>
            private global::System.Data.DataColumn columnTotalTime;
            /// <summary>
            /// IsQc is a nullable bool, so it can be true, false or DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnIsQc;
            /// <summary>
            /// Features is a required int column.
            /// </summary>
            private global::System.Data.DataColumn columnFeatures;
            /// <summary>
            /// CalcMode is a required int column.
            /// </summary>
            private global::System.Data.DataColumn columnCalcMode;
            /// <summary>
            /// Names the table WorkCentre and creates its ten columns inside BeginInit/EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkCentreDataTable() {
                this.TableName = "WorkCentre";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the WcCode column at ordinal 0. Indexing a row with it avoids a lookup by
            /// name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcCodeColumn {
                get {
                    return this.columnWcCode;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcNameColumn {
                get {
                    return this.columnWcName;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoteColumn {
                get {
                    return this.columnNote;
                }
            }
            /// <summary>
            /// Returns the DeptId column at ordinal 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeptIdColumn {
                get {
                    return this.columnDeptId;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SectIdColumn {
                get {
                    return this.columnSectId;
                }
            }
            /// <summary>
            /// Returns the CalId column at ordinal 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CalIdColumn {
                get {
                    return this.columnCalId;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalTimeColumn {
                get {
                    return this.columnTotalTime;
                }
            }
            /// <summary>
            /// Returns the IsQc column, a bool column at ordinal 7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsQcColumn {
                get {
                    return this.columnIsQc;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FeaturesColumn {
                get {
                    return this.columnFeatures;
                }
            }
            /// <summary>
            /// Returns the CalcMode column at ordinal 9, the last column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CalcModeColumn {
                get {
                    return this.columnCalcMode;
                }
            }
            /// <summary>
            /// Typed WorkCentre events. Their arguments come from the WorkCentreRowChangeEvent
            /// class, whose Row and Action getters are at the end of this file.
            /// </summary>
            public event WorkCentreRowChangeEventHandler WorkCentreRowChanging;

            public event WorkCentreRowChangeEventHandler WorkCentreRowChanged;

            public event WorkCentreRowChangeEventHandler WorkCentreRowDeleting;

            public event WorkCentreRowChangeEventHandler WorkCentreRowDeleted;

            /// <summary>
            /// The copy's ten column fields are reset by InitVars, so none of them keeps referring
            /// to this table's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                WorkCentreDataTable cln = ((WorkCentreDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Gives DataTable a WorkCentreDataTable to clone into, so the cast in Clone holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkCentreDataTable();
            }

            /// <summary>
            /// Rebinds all ten fields by name. A misspelt name leaves its field null, and the
            /// matching accessor then returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWcCode = base.Columns["WcCode"];
                this.columnWcName = base.Columns["WcName"];
                this.columnNote = base.Columns["Note"];
                this.columnDeptId = base.Columns["DeptId"];
                this.columnSectId = base.Columns["SectId"];
                this.columnCalId = base.Columns["CalId"];
                this.columnTotalTime = base.Columns["TotalTime"];
                this.columnIsQc = base.Columns["IsQc"];
                this.columnFeatures = base.Columns["Features"];
                this.columnCalcMode = base.Columns["CalcMode"];
            }

            /// <summary>
            /// Ten columns with ordinals WcCode 0, WcName 1, Note 2, DeptId 3, SectId 4, CalId 5,
            /// TotalTime 6, IsQc 7, Features 8 and CalcMode 9. Six of them are required.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWcCode = new global::System.Data.DataColumn("WcCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcCode);
                this.columnWcName = new global::System.Data.DataColumn("WcName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcName);
                this.columnNote = new global::System.Data.DataColumn("Note", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNote);
                this.columnDeptId = new global::System.Data.DataColumn("DeptId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeptId);
                this.columnSectId = new global::System.Data.DataColumn("SectId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSectId);
                this.columnCalId = new global::System.Data.DataColumn("CalId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCalId);
                this.columnTotalTime = new global::System.Data.DataColumn("TotalTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalTime);
                this.columnIsQc = new global::System.Data.DataColumn("IsQc", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsQc);
                this.columnFeatures = new global::System.Data.DataColumn("Features", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeatures);
                this.columnCalcMode = new global::System.Data.DataColumn("CalcMode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCalcMode);
                // Required here: WcCode, WcName, DeptId, CalId, Features and CalcMode. Note,
                // SectId, TotalTime and IsQc may stay DBNull.
                this.columnWcCode.AllowDBNull = false;
                this.columnWcName.AllowDBNull = false;
                this.columnDeptId.AllowDBNull = false;
                this.columnCalId.AllowDBNull = false;
                this.columnFeatures.AllowDBNull = false;
                this.columnCalcMode.AllowDBNull = false;
            }

            /// <summary>
            /// Rows are created as WorkCentreRow, which the casts in the event overrides rely on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkCentreRow(builder);
            }

            /// <summary>
            /// Typed WorkCentreRow arrays built by DataTable use this type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WorkCentreRow);
            }

            /// <summary>
            /// Handlers receive the same row object the table holds, only cast. Changing a column
            /// inside a handler starts another change, which raises these events again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.WorkCentreRowChanged != null)) {
                    this.WorkCentreRowChanged(this, new WorkCentreRowChangeEvent(((WorkCentreRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before the change is applied. An exception from the untyped or typed handler
            /// rejects it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.WorkCentreRowChanging != null)) {
                    this.WorkCentreRowChanging(this, new WorkCentreRowChangeEvent(((WorkCentreRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row is Deleted at this point, so its current values cannot be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.WorkCentreRowDeleted != null)) {
                    this.WorkCentreRowDeleted(this, new WorkCentreRowChangeEvent(((WorkCentreRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the WorkCentre row is marked deleted, while its values are still
            /// readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.WorkCentreRowDeleting != null)) {
                    this.WorkCentreRowDeleting(this, new WorkCentreRowChangeEvent(((WorkCentreRow)(e.Row)), e.Action));
                }
            }

        }

        /// <summary>
        ///表示“Employee”表的强类型 DataTable。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EmployeeDataTable : global::System.Data.TypedTableBase<EmployeeRow> {
            /// <summary>
            /// EmpId is a string column, not an int like the id columns of several other tables
            /// here.
            /// </summary>
            private global::System.Data.DataColumn columnEmpId;
            /// <summary>
            /// WcCode is a required string column, the same name and type as WorkCentre.WcCode.
            /// </summary>
            private global::System.Data.DataColumn columnWcCode;
            /// <summary>
            /// EmpName is a required string column.
            /// </summary>
            private global::System.Data.DataColumn columnEmpName;
            /// <summary>
            /// Duty, Skill and Memo are optional string columns.
            /// </summary>
            private global::System.Data.DataColumn columnDuty;
            private global::System.Data.DataColumn columnSkill;
            private global::System.Data.DataColumn columnMemo;
            /// <summary>
            /// Names the table Employee and creates its six columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EmployeeDataTable() {
                this.TableName = "Employee";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the EmpId column at ordinal 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmpIdColumn {
                get {
                    return this.columnEmpId;
                }
            }
            /// <summary>
            /// Returns the WcCode column at ordinal 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcCodeColumn {
                get {
                    return this.columnWcCode;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmpNameColumn {
                get {
                    return this.columnEmpName;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DutyColumn {
                get {
                    return this.columnDuty;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SkillColumn {
                get {
                    return this.columnSkill;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemoColumn {
                get {
                    return this.columnMemo;
                }
            }
            /// <summary>
            /// Typed Employee events, raised after the untyped ones by the overrides below.
            /// </summary>
            public event EmployeeRowChangeEventHandler EmployeeRowChanging;

            public event EmployeeRowChangeEventHandler EmployeeRowChanged;

            public event EmployeeRowChangeEventHandler EmployeeRowDeleting;

            public event EmployeeRowChangeEventHandler EmployeeRowDeleted;

            /// <summary>
            /// InitVars rebinds all six column fields on the copy.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EmployeeDataTable cln = ((EmployeeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes Clone and Copy produce an EmployeeDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EmployeeDataTable();
            }

            /// <summary>
            /// Rebinds the six fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEmpId = base.Columns["EmpId"];
                this.columnWcCode = base.Columns["WcCode"];
                this.columnEmpName = base.Columns["EmpName"];
                this.columnDuty = base.Columns["Duty"];
                this.columnSkill = base.Columns["Skill"];
                this.columnMemo = base.Columns["Memo"];
            }

            /// <summary>
            /// Six string columns with ordinals EmpId 0, WcCode 1, EmpName 2, Duty 3, Skill 4 and
            /// Memo 5. The first three are required, and the last three may be DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEmpId = new global::System.Data.DataColumn("EmpId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpId);
                this.columnWcCode = new global::System.Data.DataColumn("WcCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcCode);
                this.columnEmpName = new global::System.Data.DataColumn("EmpName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpName);
                this.columnDuty = new global::System.Data.DataColumn("Duty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDuty);
                this.columnSkill = new global::System.Data.DataColumn("Skill", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSkill);
                this.columnMemo = new global::System.Data.DataColumn("Memo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemo);
                this.columnEmpId.AllowDBNull = false;
                this.columnWcCode.AllowDBNull = false;
                this.columnEmpName.AllowDBNull = false;
            }

            /// <summary>
            /// Each Employee row is created as an EmployeeRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EmployeeRow(builder);
            }

            /// <summary>
            /// DataTable uses EmployeeRow as the element type of its typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EmployeeRow);
            }

            /// <summary>
            /// The untyped RowChanged event fires first, then EmployeeRowChanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EmployeeRowChanged != null)) {
                    this.EmployeeRowChanged(this, new EmployeeRowChangeEvent(((EmployeeRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// A throwing handler cancels the Employee change before it is stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EmployeeRowChanging != null)) {
                    this.EmployeeRowChanging(this, new EmployeeRowChangeEvent(((EmployeeRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Only the Original version of a deleted Employee row can be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EmployeeRowDeleted != null)) {
                    this.EmployeeRowDeleted(this, new EmployeeRowChangeEvent(((EmployeeRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the Employee row is marked deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EmployeeRowDeleting != null)) {
                    this.EmployeeRowDeleting(this, new EmployeeRowChangeEvent(((EmployeeRow)(e.Row)), e.Action));
                }
            }

        }

        /// <summary>
        ///表示“CraftCard”表的强类型 DataTable。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CraftCardDataTable : global::System.Data.TypedTableBase<CraftCardRow> {
            /// <summary>
            /// CardNo is a required string column, the same type as CrCardAccessList.CardNo.
            /// </summary>
            private global::System.Data.DataColumn columnCardNo;
            /// <summary>
            /// CardName is a required string column.
            /// </summary>
            private global::System.Data.DataColumn columnCardName;
            /// <summary>
            /// Names the table CraftCard and creates its two columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CraftCardDataTable() {
                this.TableName = "CraftCard";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the CardNo column at ordinal 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CardNoColumn {
                get {
                    return this.columnCardNo;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CardNameColumn {
                get {
                    return this.columnCardName;
                }
            }
            /// <summary>
            /// Typed CraftCard events, raised only from this class's overrides.
            /// </summary>
            public event CraftCardRowChangeEventHandler CraftCardRowChanging;

            public event CraftCardRowChangeEventHandler CraftCardRowChanged;

            public event CraftCardRowChangeEventHandler CraftCardRowDeleting;

            public event CraftCardRowChangeEventHandler CraftCardRowDeleted;

            /// <summary>
            /// The copy's two column fields are rebound by InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CraftCardDataTable cln = ((CraftCardDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Returns a CraftCardDataTable so Clone's cast holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CraftCardDataTable();
            }

            /// <summary>
            /// Rebinds both fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCardNo = base.Columns["CardNo"];
                this.columnCardName = base.Columns["CardName"];
            }

            /// <summary>
            /// Two required string columns, CardNo 0 and CardName 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCardNo = new global::System.Data.DataColumn("CardNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCardNo);
                this.columnCardName = new global::System.Data.DataColumn("CardName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCardName);
                this.columnCardNo.AllowDBNull = false;
                this.columnCardName.AllowDBNull = false;
            }

            /// <summary>
            /// Rows are created as CraftCardRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CraftCardRow(builder);
            }

            /// <summary>
            /// DataTable builds typed CraftCardRow arrays using this type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CraftCardRow);
            }

            /// <summary>
            /// The untyped event fires first, then CraftCardRowChanged with the same action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CraftCardRowChanged != null)) {
                    this.CraftCardRowChanged(this, new CraftCardRowChangeEvent(((CraftCardRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the change is stored. Throwing cancels it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CraftCardRowChanging != null)) {
                    this.CraftCardRowChanging(this, new CraftCardRowChangeEvent(((CraftCardRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row is already Deleted, so read values with DataRowVersion.Original.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CraftCardRowDeleted != null)) {
                    this.CraftCardRowDeleted(this, new CraftCardRowChangeEvent(((CraftCardRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CraftCardRowDeleting != null)) {
                    this.CraftCardRowDeleting(this, new CraftCardRowChangeEvent(((CraftCardRow)(e.Row)), e.Action));
                }
            }

        }

        /// <summary>
        ///表示“Equipment”表的强类型 DataTable。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EquipmentDataTable : global::System.Data.TypedTableBase<EquipmentRow> {
            /// <summary>
            /// EquiId is a required int column.
            /// </summary>
            private global::System.Data.DataColumn columnEquiId;
            /// <summary>
            /// WcCode is a required string column, matching WorkCentre.WcCode in name and type.
            /// </summary>
            private global::System.Data.DataColumn columnWcCode;
            /// <summary>
            /// EquiName is a required string column.
            /// </summary>
            private global::System.Data.DataColumn columnEquiName;
            /// <summary>
            /// EquiQry is a nullable int column.
            /// </summary>
            private global::System.Data.DataColumn columnEquiQry;
            /// <summary>
            /// Memo is a nullable string column.
            /// </summary>
            private global::System.Data.DataColumn columnMemo;
            /// <summary>
            /// Names the table Equipment and creates its five columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EquipmentDataTable() {
                this.TableName = "Equipment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the EquiId column at ordinal 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EquiIdColumn {
                get {
                    return this.columnEquiId;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcCodeColumn {
                get {
                    return this.columnWcCode;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EquiNameColumn {
                get {
                    return this.columnEquiName;
                }
            }
            /// <summary>
            /// Returns the EquiQry column, a nullable int at ordinal 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EquiQryColumn {
                get {
                    return this.columnEquiQry;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MemoColumn {
                get {
                    return this.columnMemo;
                }
            }
            /// <summary>
            /// Typed Equipment events, raised after the untyped DataTable events.
            /// </summary>
            public event EquipmentRowChangeEventHandler EquipmentRowChanging;

            public event EquipmentRowChangeEventHandler EquipmentRowChanged;

            public event EquipmentRowChangeEventHandler EquipmentRowDeleting;

            public event EquipmentRowChangeEventHandler EquipmentRowDeleted;

            /// <summary>
            /// InitVars resets the five column fields on the clone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EquipmentDataTable cln = ((EquipmentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes Clone and Copy return an EquipmentDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EquipmentDataTable();
            }

            /// <summary>
            /// Rebinds the five fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEquiId = base.Columns["EquiId"];
                this.columnWcCode = base.Columns["WcCode"];
                this.columnEquiName = base.Columns["EquiName"];
                this.columnEquiQry = base.Columns["EquiQry"];
                this.columnMemo = base.Columns["Memo"];
            }

            /// <summary>
            /// Five columns with ordinals EquiId 0, WcCode 1, EquiName 2, EquiQry 3 and Memo 4. The
            /// first three are required.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEquiId = new global::System.Data.DataColumn("EquiId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEquiId);
                this.columnWcCode = new global::System.Data.DataColumn("WcCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcCode);
                this.columnEquiName = new global::System.Data.DataColumn("EquiName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEquiName);
                this.columnEquiQry = new global::System.Data.DataColumn("EquiQry", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEquiQry);
                this.columnMemo = new global::System.Data.DataColumn("Memo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemo);
                this.columnEquiId.AllowDBNull = false;
                this.columnWcCode.AllowDBNull = false;
                this.columnEquiName.AllowDBNull = false;
            }

            /// <summary>
            /// Rows are created as EquipmentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EquipmentRow(builder);
            }

            /// <summary>
            /// DataTable uses EquipmentRow as the element type of its typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EquipmentRow);
            }

            /// <summary>
            /// The untyped event comes first, then EquipmentRowChanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EquipmentRowChanged != null)) {
                    this.EquipmentRowChanged(this, new EquipmentRowChangeEvent(((EquipmentRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// A throwing handler rejects the change before it is applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EquipmentRowChanging != null)) {
                    this.EquipmentRowChanging(this, new EquipmentRowChangeEvent(((EquipmentRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Only Original values of the deleted row can be read here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EquipmentRowDeleted != null)) {
                    this.EquipmentRowDeleted(this, new EquipmentRowChangeEvent(((EquipmentRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the Equipment row is marked deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EquipmentRowDeleting != null)) {
                    this.EquipmentRowDeleting(this, new EquipmentRowChangeEvent(((EquipmentRow)(e.Row)), e.Action));
                }
            }

        }

        /// <summary>
        ///表示“Department”表的强类型 DataTable。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DepartmentDataTable : global::System.Data.TypedTableBase<DepartmentRow> {
            /// <summary>
            /// DeptId is a required int column, the same name and type as WorkCentre.DeptId.
            /// </summary>
            private global::System.Data.DataColumn columnDeptId;
            /// <summary>
            /// DeptName is a required string column.
            /// </summary>
            private global::System.Data.DataColumn columnDeptName;
            /// <summary>
            /// PaDeptId is a required int, so each row must carry an int value in it. DBNull cannot
            /// stand for an absent value.
            /// </summary>
            private global::System.Data.DataColumn columnPaDeptId;
            /// <summary>
            /// Names the table Department and creates its three columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepartmentDataTable() {
                this.TableName = "Department";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the DeptId column at ordinal 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeptIdColumn {
                get {
                    return this.columnDeptId;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeptNameColumn {
                get {
                    return this.columnDeptName;
                }
            }
            /// <summary>
            /// Returns the PaDeptId column at ordinal 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PaDeptIdColumn {
                get {
                    return this.columnPaDeptId;
                }
            }
            /// <summary>
            /// Typed Department events, raised only from the overrides below.
            /// </summary>
            public event DepartmentRowChangeEventHandler DepartmentRowChanging;

            public event DepartmentRowChangeEventHandler DepartmentRowChanged;

            public event DepartmentRowChangeEventHandler DepartmentRowDeleting;

            public event DepartmentRowChangeEventHandler DepartmentRowDeleted;

            /// <summary>
            /// InitVars rebinds the three column fields on the copy.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DepartmentDataTable cln = ((DepartmentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Returns a DepartmentDataTable so the cast in Clone holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DepartmentDataTable();
            }

            /// <summary>
            /// Rebinds the three fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDeptId = base.Columns["DeptId"];
                this.columnDeptName = base.Columns["DeptName"];
                this.columnPaDeptId = base.Columns["PaDeptId"];
            }

            /// <summary>
            /// Three required columns: DeptId 0 (int), DeptName 1 (string) and PaDeptId 2 (int).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDeptId = new global::System.Data.DataColumn("DeptId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeptId);
                this.columnDeptName = new global::System.Data.DataColumn("DeptName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeptName);
                this.columnPaDeptId = new global::System.Data.DataColumn("PaDeptId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaDeptId);
                this.columnDeptId.AllowDBNull = false;
                this.columnDeptName.AllowDBNull = false;
                this.columnPaDeptId.AllowDBNull = false;
            }

            /// <summary>
            /// Rows are created as DepartmentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DepartmentRow(builder);
            }

            /// <summary>
            /// DataTable builds typed DepartmentRow arrays with this type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DepartmentRow);
            }

            /// <summary>
            /// The untyped RowChanged event fires first, then DepartmentRowChanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DepartmentRowChanged != null)) {
                    this.DepartmentRowChanged(this, new DepartmentRowChangeEvent(((DepartmentRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the change is applied. An exception from a handler cancels it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DepartmentRowChanging != null)) {
                    this.DepartmentRowChanging(this, new DepartmentRowChangeEvent(((DepartmentRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row is Deleted here, so only DataRowVersion.Original values can be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DepartmentRowDeleted != null)) {
                    this.DepartmentRowDeleted(this, new DepartmentRowChangeEvent(((DepartmentRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the Department row is marked deleted, while its values are still
            /// readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DepartmentRowDeleting != null)) {
                    this.DepartmentRowDeleting(this, new DepartmentRowChangeEvent(((DepartmentRow)(e.Row)), e.Action));
                }
            }

        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class QcConfigureRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// Both fields are set once in the constructor and exposed only through getters, so an
            /// instance does not change after it is raised.
            /// </summary>
            private QcConfigureRow eventRow;

            /// <summary>
            /// Holds the DataRowAction of the change, such as Add, Change, Delete or Commit.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and action exactly as given. Nothing is checked, so a null row is
            /// kept as null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcConfigureRowChangeEvent(QcConfigureRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// Returns the QcConfigureRow passed to the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QcConfigureRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// Returns the action passed to the constructor, unchanged from the table's
            /// DataRowChangeEventArgs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class WorkCentreRowChangeEvent {

            /// <summary>
            /// Returns the WorkCentreRow that WorkCentreDataTable's OnRow... overrides pass when
            /// they raise a typed event.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkCentreRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// Returns the DataRowAction copied from the underlying DataRowChangeEventArgs, such as
            /// Add for a new row or Delete for a removed one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
