/*
 * Runs an editor for overtime reports. A navigation tree on the left drills from a root node to
 * month nodes to one node per report, and the tab page on the right shows one report bound to the
 * Overtime table of dsOvertime1. Load sets the connection string, applies the edit permission,
 * fills the lookups, builds the tree root and creates the binding manager. The toolbar handlers
 * for Add, Edit, Cancel, Delete and Save then act on Rows[0] of that table, send changes through
 * FormDalTool.AutoUpdateDataSet, and rebuild part of the tree after a successful write.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using BaseLibary.BaseForm;
using BaseLibary.BaseDefine;
using BaseLibary.DAL;
using BaseLibary;

using EvveRen.ManuManage;
using EvveRen.Common;
namespace EvveRen.Base
{
	/// <summary>
	/// Trvw_Navigation, FormDalTool, XTBC_OptRegion, ExistOptRecord and CurrFormEditMode are used
	/// here but not declared in this class, so they come from EditBaseForm.
	/// </summary>
	public class FrmOvertime : EditBaseForm
	{
		#region Field
		#region Controls
		/// <summary>
		/// Assigned only in Load, so every toolbar handler that calls EndCurrentEdit or
		/// CancelCurrentEdit assumes Load has already run.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase CurrencyOvertime;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		#endregion
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private DevExpress.XtraEditors.TextEdit txt_Proposer;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private DevExpress.XtraEditors.MemoEdit memo_ExecCircs;
		private EvveRen.Base.DataSet.dsOvertime dsOvertime1;
		private DevExpress.XtraEditors.LookUpEdit lok_WcCode;
		private DevExpress.XtraEditors.DateEdit date_ApprDate;
		private DevExpress.XtraEditors.LookUpEdit lok_dapt;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		/// <summary>
		/// Holds the edit-permission result from ProcessPopedom, which is the only place it is
		/// read.
		/// </summary>
		private bool allowEdit = false;
		private System.ComponentModel.IContainer components = null;
		#endregion
		private DevExpress.XtraEditors.MemoEdit txt_Reason;
		private DevExpress.XtraEditors.SpinEdit txt_ManHour;
		private DevExpress.XtraEditors.SpinEdit txt_PerNum;

		#region Constructor && Destructor
		/// <summary>
		/// The designer call also wires the toolbar events and binds each editor to a column of
		/// Overtime.
		/// </summary>
		public FrmOvertime()
		{
			InitializeComponent();
		}
		#endregion

		#region Event Handle		
		private void FrmOvertime_Load(object sender, System.EventArgs e)
		{
			#region TreeView Bind
			// Must come first, because treebind and BindCmd below both query the database.
			this.FormDalTool.DBConnString = PMModules.DbConnectionString;
			
			this.ProcessPopedom();
			
			this.ToolSeparatorThreeVisible =
				this.ToolHelpVisible =
				this.ToolPrintVisible =
				this.ToolSearchVisible =
				false;

			// Fields start read-only. Only Add and Edit unlock them, and Save and Cancel lock them
			// again.
			reaonly(true);
			// Builds only the root node. Its month children load when the root is selected.
			treebind(null);
			BindCmd();
			#endregion
			
			#region Main Bind
			// The binding manager for the Overtime table drives EndCurrentEdit and
			// CancelCurrentEdit in the handlers.
			CurrencyOvertime = (CurrencyManager)this.BindingContext[dsOvertime1, "Overtime"];
			#endregion

			EvveRen.Base.Commonality.ClearFoot(this);			
		}		
		#region FormAddEvent
		/// <summary>
		/// Runs when Add is clicked. It creates the only row that Save will later write.
		/// </summary>
		private void FrmOvertime_FormAddEvent(object sender, LFSEventArgs e)
		{			
			reaonly(false);
			//向dsOvertime1主表添加一行
			System.Data.DataRow NewRowOvertime = dsOvertime1.Tables["Overtime"].NewRow();

			// Text columns start as empty strings, so Istrue still flags Proposer and Reason until
			// the user types them.
			NewRowOvertime["Proposer"] = "";
			// ApprDate defaults to the current time, so the date check in Istrue passes unless the
			// user clears it.
			NewRowOvertime["ApprDate"] = System.DateTime.Now;
			NewRowOvertime["Reason"] = "";
			NewRowOvertime["ExecCircs"] = "";
			// The table is cleared first so it holds only the new row. Edit, delete and the
			// binding manager all work on Rows[0].
			dsOvertime1.Tables["Overtime"].Rows.Clear();
			dsOvertime1.Tables["Overtime"].Rows.Add(NewRowOvertime);
			// The row is put in edit mode so that Cancel can roll the editors back through
			// CancelCurrentEdit.
			dsOvertime1.Tables["Overtime"].Rows[0].BeginEdit();
		}
		#endregion
		#region FormCancelEvent
		/// <summary>
		/// Works for both an aborted Add and an aborted Edit, because both started with BeginEdit
		/// on Rows[0].
		/// </summary>
		private void FrmOvertime_FormCancelEvent(object sender, LFSEventArgs e)
		{
			// RejectChanges removes a row added by Add and restores an edited row to its loaded
			// values.
			dsOvertime1.RejectChanges();
			// Discards editor values that have not yet been pushed, so they are not written back
			// into the restored row.
			CurrencyOvertime.CancelCurrentEdit();
			reaonly(true);
			// After cancelling a new report, nothing in the tree matches the form, so the
			// selection is cleared.
			if(CurrFormEditMode == BaseEnum.FormEditMode.formEditState_CreateNew)
			{ Trvw_Navigation.SelectedNode = null;}
		}
		#endregion
		#region FormEditEvent
		/// <summary>
		/// Runs when Edit is clicked. The table holds a row only after a report leaf was selected
		/// in treebind.
		/// </summary>
		private void FrmOvertime_FormEditEvent(object sender, LFSEventArgs e)
		{
			// Editing needs a loaded report, meaning a leaf node is selected. Otherwise the action
			// is cancelled.
			if(dsOvertime1.Tables["Overtime"].Rows.Count > 0)
			{
				reaonly(false);
				dsOvertime1.Tables["Overtime"].Rows[0].BeginEdit();
			}
			else
			{ 
				MessageBox.Show("没有可编辑数据！"); 
				e.Cancel = true;
			}
		}
		#endregion
		#region FormDelEvent
		/// <summary>
		/// Runs when Delete is clicked. It asks for confirmation, then writes the delete straight
		/// to the database.
		/// </summary>
		private void FrmOvertime_FormDelEvent(object sender, LFSEventArgs e)
		{
			if(!(dsOvertime1.Tables["Overtime"].Rows.Count > 0))
			{ 
				MessageBox.Show("没有可删除数据！"); 
				e.Cancel = true; 
			}
			else
			{
				if(MessageBox.Show("是否要删除此信息！", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{	
					// Delete only marks the row. The update helper sends the delete, and
					// AcceptChanges then drops the row from the table.
					dsOvertime1.Tables["Overtime"].Rows[0].Delete();
					// Commits the deletion to the binding manager before the table is handed to
					// the update helper.
					CurrencyOvertime.EndCurrentEdit();

					UpdateTBSelsql UpSql  = new UpdateTBSelsql();
					Hashtable htUpSql     = new Hashtable();
					// The WHERE clause never matches, so this select returns only the column
					// layout. The update helper uses it to build commands for the rows already
					// held in the table.
					UpSql.strSelectTablesql = "SELECT OtId, DeptId, WcCode, Proposer, ApprDate, Reason, PerNum, ManHour, ExecCircs FROM Overtime where 1>2";
					UpSql.TB_Select       =dsOvertime1.Tables["Overtime"];
					htUpSql.Add(0, UpSql);
					
					// On success, rebuilding the root's children refreshes the month list. Case 0
					// of treebind also empties the table and sets ExistOptRecord false, so the
					// editors go blank.
					if(this.FormDalTool.AutoUpdateDataSet(htUpSql,PMModules.DbConnectionString) == true )
					{
						dsOvertime1.AcceptChanges();
						treebind((NodeShpFab)Trvw_Navigation.Nodes[0]);
					}
					else
					{
						// On failure the delete is cancelled and the marked row is restored.
						e.Cancel = true;
						dsOvertime1.Tables["Overtime"].Rows[0].RejectChanges();
						CurrencyOvertime.CancelCurrentEdit();
					}
				}	
			}
		}
		#endregion
		#region FormSaveEvent
		/// <summary>
		/// Runs when Save is clicked. Setting e.Cancel on a failed check or a failed write keeps
		/// the form in edit mode with the values unchanged.
		/// </summary>
		private void FrmOvertime_FormSaveEvent(object sender, LFSEventArgs e)
		{
			if(Istrue())
			{
				// Pending editor values are pushed into the row before the update reads it.
				CurrencyOvertime.EndCurrentEdit();
				Hashtable htUpSql    = new Hashtable();
				UpdateTBSelsql UpSql = new UpdateTBSelsql();
				UpSql.strSelectTablesql="SELECT OtId, DeptId, WcCode, Proposer, ApprDate, Reason, PerNum, ManHour, ExecCircs FROM Overtime where 1>2";
				UpSql.TB_Select = dsOvertime1.Tables["Overtime"];
				htUpSql.Add(0,UpSql);
				// Uses the same never-matching select as Delete to describe the columns for the
				// update helper.
				if(FormDalTool.AutoUpdateDataSet(htUpSql,PMModules.DbConnectionString) == true)
				{
					reaonly(true);
					dsOvertime1.Tables["Overtime"].AcceptChanges();
					e.IsOptSuccess = true;
					// Rebuilds the children of the selected node so the saved report shows in the
					// tree. The selection is then cleared.
					treebind((NodeShpFab)(Trvw_Navigation.SelectedNode));
					Trvw_Navigation.SelectedNode = null;
				}
				else
				{
					// The row is left unaccepted and the editors stay editable, so the user can
					// correct the values and save again.
					e.IsOptSuccess = false;
					e.Cancel = true;
					return;
				}
				reaonly(true);
			}
			else
			{
				e.Cancel = true;
			}
		}
		#endregion
		private void FrmOvertime_FormCloseEvent(object sender, LFSEventArgs e)
		{
		}
		#endregion

		#region Method			
		/// <summary>
		/// Asks the license check for the Edit right on the Overtime module.
		/// </summary>
		private void ProcessPopedom()
		{
			// Without edit rights the edit toolbar is handled by Commonality. Fields stay
			// read-only from Load onward.
			allowEdit = PMModules.Censor.License(ModuleIdEnum.Overtime, ModulePopedomEnum.Edit);
			if(!allowEdit)
			{
				EvveRen.Base.Commonality.ProcessPopedomEditBar(this);
			}
		}

		/// <summary>
		/// Fills the two lookups. Their value members, WcCode and DeptId, match the columns those
		/// editors are bound to.
		/// </summary>
		private void BindCmd()
		{
			this.ToolSeparatorThreeVisible =
				this.ToolHelpVisible =
				this.ToolPrintVisible =
				this.ToolSearchVisible =
				false;
			// RTRIM removes padding from the names shown in the lookups. The stored value is the
			// code or id.
			EvveRen.Common.CommonOper.BindCmd(ref lok_WcCode, PMModules.DbConnectionString, " select  WcCode,RTRIM(WcName) WcName  from WorkCentre ", "WcCode", "WcName");
			EvveRen.Common.CommonOper.BindCmd(ref lok_dapt, PMModules.DbConnectionString, " SELECT DeptId,RTRIM(DeptName) DeptName  FROM Department ", "DeptId", "DeptName");
		}

		/// <summary>
		/// Switches all eight bound editors together. The read argument is true to lock them and
		/// false to unlock them.
		/// </summary>
		private void reaonly(bool read)
		{
			this.lok_WcCode.Properties.ReadOnly = read;
			lok_dapt.Properties.ReadOnly = read;
			date_ApprDate.Properties.ReadOnly = read;
			this.txt_ManHour.Properties.ReadOnly = read;
			this.txt_PerNum.Properties.ReadOnly = read;
			this.txt_Proposer.Properties.ReadOnly = read;
			this.txt_Reason.Properties.ReadOnly = read;
			this.memo_ExecCircs.Properties.ReadOnly = read;
		}
		/// <summary>
		/// Returns true only when the Proposer, Reason and ApprDate editors all have non-empty
		/// text.
		/// </summary>
		private bool Istrue()
		{
			bool pass=true;
			// Every field is checked, with no early exit, so all empty required fields get their
			// error text at once. Department, work centre and the numbers are not required.
			if(this.txt_Proposer.Text.ToString()=="")
			{
				txt_Proposer.ErrorText = "报备人不能为空";
				pass = false;
			}
			if(this.txt_Reason.Text.ToString()=="")
			{
				txt_Reason.ErrorText = "事由不能为空";
				pass = false;
			}
			if(this.date_ApprDate.Text.ToString()=="")
			{
				date_ApprDate.ErrorText = "报备日期不能为空";
				pass = false;
			}
			return pass;
		}

		/// <summary>
		/// Appends the caller's clause to a fixed column list. For example, " WHERE 1=2 " becomes
		/// "…FROM Overtime WHERE 1=2", which refills the bound table with no rows.
		/// </summary>
		private void getbind(string str)
		{
			System.Data.DataTable dtOvertime  = this.dsOvertime1.Tables["Overtime"];
			string strSQL = "SELECT OtId, DeptId, WcCode, Proposer, ApprDate, Reason, PerNum, ManHour, ExecCircs FROM Overtime "+ str.ToString().Trim();
			this.FormDalTool.FillDataTable(ref dtOvertime,true,strSQL,PMModules.DbConnectionString);
		}

		#endregion

		#region Commom Code
		#region TreeView Bind
		/// <summary>
		/// Each selection rebuilds that node's children and reloads the bound table for its level.
		/// </summary>
		private void Trvw_Navigation_AfterSelect(object sender,TreeViewEventArgs e)
		{
			if(Trvw_Navigation.SelectedNode!=null)
			{treebind((NodeShpFab)(Trvw_Navigation.SelectedNode));}
		}
		#region TreeView Event
		/// <summary>
		/// node==null:根节点
		/// 根节点(node.level=0: 年月节点)
		/// 年月节点(node.level=1:单据节点)
		/// 单据节点(node.level=2:具体事物节点)
		/// </summary>
		/// <param name="node"></param>
		private void treebind(NodeShpFab node)
		{
			// Any query or cast failure is shown in a message box. The tree keeps whatever nodes
			// were added before the error.
			try
			{
				// The image list is assigned on every call, so leaf image index 4 always refers to
				// this list.
				Trvw_Navigation.ImageList = EvveRen.Common.CommonSource.GetTreeImageList();
				if(node==null)
				{
					// A null node rebuilds the whole tree from a single root whose value is "0".
					Trvw_Navigation.Nodes.Clear();
					NodeShpFab tn = new NodeShpFab();
					tn.Node_Value = "0";
					tn.Node_Text = "加班信息";
					Trvw_Navigation.Nodes.Add(tn);
				}
				else
				{
					// Children are cleared before reloading, so selecting a node again does not
					// duplicate them.
					node.Nodes.Clear();
					// Level is the node's depth in the tree. The root is 0, a month is 1 and a
					// report is 2. A report leaf therefore loads data but never gets children.
					switch(node.Level)
					{	
						case 0:
							DataTable dt=new DataTable();
							// Each month node takes its text and value from this expression over
							// ApprDate. The level-1 query below compares against the same
							// expression, so both must change together or the month nodes will
							// find no reports.
							string strText = "SELECT distinct LEFT(RIGHT(ApprDate,12),4)+'年'+LEFT (ApprDate,2)+'月' as ApprDate FROM Overtime ";
							dt.Clear();
							dt=this.FormDalTool.FillDataTable(strText,PMModules.DbConnectionString);
							foreach(DataRow row in dt.Rows)
							{
								NodeShpFab Thenode= new NodeShpFab();
								// The same trimmed month string is used both as the display text
								// and as the value passed to the level-1 query.
								Thenode.Node_Text = row["ApprDate"].ToString().Trim();
								Thenode.Node_Value = row["ApprDate"].ToString().Trim();
								node.Nodes.Add(Thenode);
							}
							// An always-false filter empties the bound table, so the editors show
							// nothing while a month or the root is selected. ExistOptRecord is set
							// false to match.
							getbind(" WHERE 1=2 ");
							base.ExistOptRecord=false;
							break;
						case 1:
							DataTable dt1=new DataTable();
							// Quotes in the node value are doubled before being placed in the
							// literal. The value comes from the month query above.
							string strText1 = "SELECT OtId, Proposer FROM Overtime WHERE LEFT(RIGHT(ApprDate,12),4)+'年'+LEFT (ApprDate,2)+'月' = '"+node.Node_Value.ToString().Trim().Replace("'","''")+"' ";
							dt1.Clear();
							dt1=this.FormDalTool.FillDataTable(strText1,PMModules.DbConnectionString);
							foreach(DataRow row in dt1.Rows)
							{
								NodeShpFab Thenode= new NodeShpFab();
								// The text shows the proposer, and the value keeps OtId so the
								// leaf can find its report later.
								Thenode.Node_Text = "报备人-"+row["Proposer"].ToString().Trim();
								Thenode.Node_Value = row["OtId"].ToString().Trim();
								Thenode.ImageIndex = 4;
								Thenode.SelectedImageIndex = 4;
								node.Nodes.Add(Thenode);

							}
							getbind(" WHERE 1=2 ");
							base.ExistOptRecord=false;
							break;
						case 2:
							// A leaf node's value is the OtId, so this loads exactly the one
							// report into the table. That enables edit and delete.
							getbind(" where OtId='"+node.Node_Value.ToString().Trim().Replace("'","''")+"'");
							base.ExistOptRecord=true;
							break;
						default:break;
					}

				}
			}
			catch(Exception B)
			{MessageBox.Show(B.ToString());}	
		}
		#endregion
		#endregion
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// A tree node type that keeps its own display text and lookup value. treebind reads
		/// Node_Text, Node_Value and Level to decide what to load.
		/// </summary>
		public class NodeShpFab:EditBaseFormTreeNode
		{
			private int _level = 0;
			private string _Text = "";
			private bool _IsFilter = false;
			private string _Value = "";
			private string _ShpNo = "";
			public NodeShpFab()
			{
			}
			#region public
			public int Node_level {set{ _level = value; } get { return _level; } }
			/// <summary>
			/// Setting Node_Text also sets the displayed TreeNode Text.
			/// </summary>
			public string Node_Text {set { _Text = value; this.Text=value;} get { return _Text; } }
			public bool Node_IsFilter { set { _IsFilter = value; } get { return _IsFilter; } }
			public string Node_Value { set { _Value = value; } get { return _Value; } }
			public string Node_ShpNo { set { _ShpNo = value; } get { return _ShpNo; } }
			#endregion
			
		}

		/// <summary>
		/// Releases designer components, including the error provider, before the base form
		/// disposes itself.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Each editor's EditValue is bound to a column of Overtime in dsOvertime1, so the editors
		/// show the row the binding manager is on. The toolbar events are also wired here to the
		/// handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOvertime));
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.txt_PerNum = new DevExpress.XtraEditors.SpinEdit();
			this.dsOvertime1 = new EvveRen.Base.DataSet.dsOvertime();
			this.txt_ManHour = new DevExpress.XtraEditors.SpinEdit();
			this.txt_Reason = new DevExpress.XtraEditors.MemoEdit();
			this.lok_dapt = new DevExpress.XtraEditors.LookUpEdit();
			this.date_ApprDate = new DevExpress.XtraEditors.DateEdit();
			this.lok_WcCode = new DevExpress.XtraEditors.LookUpEdit();
			this.memo_ExecCircs = new DevExpress.XtraEditors.MemoEdit();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txt_Proposer = new DevExpress.XtraEditors.TextEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
			this.XTBC_OptRegion.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_PerNum.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsOvertime1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_ManHour.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Reason.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lok_dapt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.date_ApprDate.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.date_ApprDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lok_WcCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memo_ExecCircs.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Proposer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// Trvw_Navigation
			// 
			this.Trvw_Navigation.LineColor = System.Drawing.Color.Black;
			this.Trvw_Navigation.Location = new System.Drawing.Point(0, 28);
			this.Trvw_Navigation.Size = new System.Drawing.Size(200, 253);
			this.Trvw_Navigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Trvw_Navigation_AfterSelect);
			// 
			// sP_L
			// 
			this.splitter1.Location = new System.Drawing.Point(200, 28);
			this.splitter1.Size = new System.Drawing.Size(3, 253);
			// 
			// XTBC_OptRegion
			// 
			this.XTBC_OptRegion.Appearance.BackColor = System.Drawing.Color.White;
			this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
			this.XTBC_OptRegion.Location = new System.Drawing.Point(203, 28);
			this.XTBC_OptRegion.SelectedTabPage = this.xtraTabPage1;
			this.XTBC_OptRegion.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
			this.XTBC_OptRegion.Size = new System.Drawing.Size(497, 253);
			this.XTBC_OptRegion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																							this.xtraTabPage1});
			// 
			// PAN_HeadRegion
			// 
			this.PAN_HeadRegion.Size = new System.Drawing.Size(700, 0);
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.txt_PerNum);
			this.xtraTabPage1.Controls.Add(this.txt_ManHour);
			this.xtraTabPage1.Controls.Add(this.txt_Reason);
			this.xtraTabPage1.Controls.Add(this.lok_dapt);
			this.xtraTabPage1.Controls.Add(this.date_ApprDate);
			this.xtraTabPage1.Controls.Add(this.lok_WcCode);
			this.xtraTabPage1.Controls.Add(this.memo_ExecCircs);
			this.xtraTabPage1.Controls.Add(this.label9);
			this.xtraTabPage1.Controls.Add(this.label8);
			this.xtraTabPage1.Controls.Add(this.label7);
			this.xtraTabPage1.Controls.Add(this.txt_Proposer);
			this.xtraTabPage1.Controls.Add(this.label6);
			this.xtraTabPage1.Controls.Add(this.label5);
			this.xtraTabPage1.Controls.Add(this.label4);
			this.xtraTabPage1.Controls.Add(this.label3);
			this.xtraTabPage1.Controls.Add(this.label2);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(488, 244);
			this.xtraTabPage1.Text = "加班设置";
			// 
			// txt_PerNum
			// 
			this.txt_PerNum.AllowDrop = true;
			this.txt_PerNum.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dsOvertime1, "Overtime.PerNum", true));
			this.txt_PerNum.EditValue = new System.Decimal(new int[] {
																		 0,
																		 0,
																		 0,
																		 0});
			this.txt_PerNum.Location = new System.Drawing.Point(78, 66);
			this.txt_PerNum.Name = "txt_PerNum";
			this.txt_PerNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_PerNum.Size = new System.Drawing.Size(150, 21);
			this.txt_PerNum.TabIndex = 5;
			// 
			// dsOvertime1
			// 
			this.dsOvertime1.DataSetName = "dsOvertime";
			this.dsOvertime1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// txt_ManHour
			// 
			this.txt_ManHour.AllowDrop = true;
			this.txt_ManHour.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dsOvertime1, "Overtime.ManHour", true));
			this.txt_ManHour.EditValue = new System.Decimal(new int[] {
																		  0,
																		  0,
																		  0,
																		  0});
			this.txt_ManHour.Location = new System.Drawing.Point(316, 66);
			this.txt_ManHour.Name = "txt_ManHour";
			this.txt_ManHour.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_ManHour.Size = new System.Drawing.Size(150, 21);
			this.txt_ManHour.TabIndex = 6;
			// 
			// txt_Reason
			// 
			this.txt_Reason.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dsOvertime1, "Overtime.Reason", true));
			this.txt_Reason.Location = new System.Drawing.Point(78, 93);
			this.txt_Reason.Name = "txt_Reason";
			this.txt_Reason.Properties.MaxLength = 100;
			this.txt_Reason.Size = new System.Drawing.Size(388, 60);
			this.txt_Reason.TabIndex = 7;
			// 
			// lok_dapt
			// 
			this.lok_dapt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dsOvertime1, "Overtime.DeptId", true));
			this.lok_dapt.Location = new System.Drawing.Point(78, 12);
			this.lok_dapt.Name = "lok_dapt";
			this.lok_dapt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lok_dapt.Properties.NullText = "";
			this.lok_dapt.Size = new System.Drawing.Size(150, 21);
			this.lok_dapt.TabIndex = 0;
			// 
			// date_ApprDate
			// 
			this.date_ApprDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dsOvertime1, "Overtime.ApprDate", true));
			this.date_ApprDate.EditValue = null;
			this.date_ApprDate.Location = new System.Drawing.Point(316, 39);
			this.date_ApprDate.Name = "date_ApprDate";
			this.date_ApprDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.date_ApprDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																																 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.date_ApprDate.Size = new System.Drawing.Size(150, 21);
			this.date_ApprDate.TabIndex = 4;
			// 
			// lok_WcCode
			// 
			this.lok_WcCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dsOvertime1, "Overtime.WcCode", true));
			this.lok_WcCode.Location = new System.Drawing.Point(78, 39);
			this.lok_WcCode.Name = "lok_WcCode";
			this.lok_WcCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lok_WcCode.Properties.NullText = "";
			this.lok_WcCode.Size = new System.Drawing.Size(150, 21);
			this.lok_WcCode.TabIndex = 3;
			// 
			// memo_ExecCircs
			// 
			this.memo_ExecCircs.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dsOvertime1, "Overtime.ExecCircs", true));
			this.memo_ExecCircs.Location = new System.Drawing.Point(78, 159);
			this.memo_ExecCircs.Name = "memo_ExecCircs";
			this.memo_ExecCircs.Properties.MaxLength = 1000;
			this.memo_ExecCircs.Size = new System.Drawing.Size(388, 60);
			this.memo_ExecCircs.TabIndex = 8;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(19, 164);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(53, 12);
			this.label9.TabIndex = 34;
			this.label9.Text = "执行情况";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(257, 71);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 12);
			this.label8.TabIndex = 32;
			this.label8.Text = "加班工时";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(19, 98);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 30;
			this.label7.Text = "事    由";
			// 
			// txt_Proposer
			// 
			this.txt_Proposer.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dsOvertime1, "Overtime.Proposer", true));
			this.txt_Proposer.Location = new System.Drawing.Point(316, 12);
			this.txt_Proposer.Name = "txt_Proposer";
			this.txt_Proposer.Properties.MaxLength = 30;
			this.txt_Proposer.Size = new System.Drawing.Size(150, 21);
			this.txt_Proposer.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(257, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 28;
			this.label6.Text = "报 备 人";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(19, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 26;
			this.label5.Text = "部    门";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(19, 71);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 24;
			this.label4.Text = "加班人数";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(257, 44);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 22;
			this.label3.Text = "报备日期";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(19, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 20;
			this.label2.Text = "中心编码";
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// FrmOvertime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 12);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(700, 306);
			this.DevControlEditBaseFormHotKey = System.Windows.Forms.Keys.None;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
			this.IsSysManageKeyDownEnter = false;
			this.MaximizeBox = false;
			this.Name = "FrmOvertime";
			this.ShowInTaskbar = false;
			this.StatusToolExecRecordAndTimeMsg_Visible = true;
			this.StatusToolExecRecordSTMsg_Visible = true;
			this.StatusToolHotKeyMsg_Visible = true;
			this.Text = "加班信息";
			this.ToolAddVisible = true;
			this.ToolCancelVisible = true;
			this.ToolDelVisible = true;
			this.ToolEditVisible = true;
			this.ToolHelpVisible = true;
			this.ToolPrintVisible = true;
			this.ToolSaveVisible = true;
			this.ToolSearchVisible = true;
			this.ToolSeparatorOneVisible = true;
			this.ToolSeparatorThreeVisible = true;
			this.ToolSeparatorTwoVisible = true;
			this.ToolTreeVisible = true;
			this.FormAddEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmOvertime_FormAddEvent);
			this.FormCancelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmOvertime_FormCancelEvent);
			this.FormDelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmOvertime_FormDelEvent);
			this.FormEditEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmOvertime_FormEditEvent);
			this.FormCloseEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmOvertime_FormCloseEvent);
			this.Load += new System.EventHandler(this.FrmOvertime_Load);
			this.FormSaveEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmOvertime_FormSaveEvent);
			((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
			this.XTBC_OptRegion.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.xtraTabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_PerNum.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsOvertime1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_ManHour.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Reason.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lok_dapt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.date_ApprDate.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.date_ApprDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lok_WcCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memo_ExecCircs.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Proposer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
