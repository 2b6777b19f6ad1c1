/*
 * Holds the edit modes, record statuses and sort orders that EditBaseForm tracks and that
 * FormDalTool's lookup binding sorts by, as nested enums of one static class.
 */
namespace BaseLibary.BaseDefine
{
    // The forms name each state differently; names that mean one state share one value.
    public static class BaseEnum
    {
        public enum FormEditMode
        {
            Browse = 0, None = 0, NotEdit = 0, Format = 0, UpdateMode = 0,
            AddMode = 1, AfterAdd = 1, ADD = 1, Add = 1, New = 1, Create = 1, AddRecord = 1, formEditState_CreateNew = 1,
            EditMode = 2, AfterEdit = 2, EDIT = 2, Edit = 2, EditRecord = 2,
            /// <summary>
            /// NoteAdd counts as browsing for the toolbar, because EditBaseForm treats only values
            /// 1 and 2 as editing.
            /// </summary>
            NoteAdd = 3
        }

        public enum RecordStatus
        {
            NoRecord = 0,
            NormalStatus = 1, Browse = 1, NotEditRecStatus = 1, ExistRec = 1,
            AddRecord = 2, New = 2, NewlyAdded = 2,
            Audited = 3
        }

        public enum DataSortType
        {
            WithoutSort = 0,
            ASCSort = 1, Asc = 1, DataSortType_Asc = 1,
            DESCSort = 2, Desc = 2, DataStringDESC = 2, ADESC = 2
        }
    }
}
