/// <summary>
/// The distribution channel a build is made for.
/// </summary>
public enum EQDTYPE
{
	ET_none,
	ET_4399,
	ET_MM,
	ET_anzhi,
	ET_baiduduoku,
	ET_dangle,
	ET_duowan,
	ET_egame,
	ET_huawei,
	ET_jinli,
	ET_leshi,
	ET_migu,
	ET_mz,
	ET_ningmengzhushou,
	ET_oppo,
	ET_qihoo,
	ET_sougou,
	ET_uc,
	ET_unicom,
	ET_vivo,
	ET_wandoujia,
	ET_xiaomi,
	ET_yiyonghui,
	ET_yyb,
}
