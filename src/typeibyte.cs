/*
 * Byte-sized enum whose four names take the values 0 to 3 in order.
 */
namespace SRW_Z2_SAISEI
{
    /// <summary>
    /// 技能补正的四种类型，值0到3与PilotSkill的表对应
    /// </summary>
    public enum typeibyte : byte
    {
        ニュータイプ,
        超能力,
        オーバーセンス,
        螺旋力
    }
}
