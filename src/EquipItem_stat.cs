/// <summary>
/// Battle stats of the equipped items (MyInfo.m_stat).
/// </summary>
public class EquipItem_stat
{
}
