using System.ComponentModel.DataAnnotations;

namespace Common
{
    /// <summary>
    /// 数据基类
    /// </summary>
    /// <typeparam name="tType">主键类型</typeparam>
    public class EntityBase<tType> where tType : struct
    {
        //ID
        [Key]
        public tType ID { get; set; }
    }
}
