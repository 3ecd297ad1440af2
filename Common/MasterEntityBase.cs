/*
 * Base for master-data entities, adding an active flag to EntityBase.
 */
namespace Common;

/// <summary>
/// 主数据基类
/// </summary>
public class MasterEntityBase<tType> : EntityBase<tType> where tType : struct
{
    public bool IsActive { get; set; }
}
