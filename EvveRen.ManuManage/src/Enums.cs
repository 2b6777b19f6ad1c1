/*
 * Module numbers, permission kinds and organisation classes for the manufacturing forms.
 * ModulePopedomEnum maps many spellings onto three values, so each alias compares equal to its
 * base value.
 */
namespace EvveRen.ManuManage
{
    /// <summary>
    /// 模块编号
    /// </summary>
    public enum ModuleIdEnum
    {
        CP_NormalInForm_UIInfo,
        CP_NormalOutFormType_UIInfo,
        ProcessCalendar,
        NewCapacitySheet,
        CRAFTCARDINFORMATION,
        系统_基础信息_部门Id,
        Overtime,
        WorkCenter,
        CapacityCategory_00800,
        进入工装夹具产能类别定义,
        BaseParamSet_Technics,
        工序,
        frmBreakPlateModuleId,
        订单信息管理,
        车间派工模块,
        COMP_MANUDISPLACEMENT,
        MES_mrpgage,
        ProductQc
    }

    /// <summary>
    /// 模块权限：编辑、打印、审核三种，其余为别名
    /// </summary>
    public enum ModulePopedomEnum
    {
        Edit = 0,
        /// <summary>
        /// Each alias below shares its value with Edit, Print or 审核. Enum.ToString on such a value
        /// may return any of the names that share it.
        /// </summary>
        EditPopedom = Edit,
        LicenseEdit = Edit,
        EDIT = Edit,
        编辑 = Edit,
        編輯 = Edit,
        AddModify = Edit,
        维护 = Edit,
        Edit_Allow = Edit,
        Print = 1,
        添加 = Edit,
        审核 = 2,
        可编辑 = Edit,
        Update = Edit,
        Audit = 审核
    }

    /// <summary>
    /// 组织类别 (OrganPopedom.OrganClass：2 工作中心，3 仓库)
    /// </summary>
    public enum OrganCategoryEnum
    {
        WorkCentre = 2,
        WorkerCenter = WorkCentre,
        Warehouse = 3
    }
}
