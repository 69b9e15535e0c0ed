/*
 * Translates between short string codes and their display names for fifteen fixed code tables:
 * currencies, levy modes, trade modes, units, uses, packing kinds, countries, transport and deal
 * types, levy kinds, company kinds, three fee marks and payment routes. Both public methods map
 * the ParamType argument through an identical switch to one of the static ParamObj arrays declared
 * below. They then scan that array from the start and return the first exact match. The class
 * keeps no other state and needs no setup or call order. Blank input, an unmapped type and a miss
 * all return an empty string.
 */
using System;

namespace NORVATIA.VELRIZA.Common
{
    /// <summary>
    /// Every member is static, so the class is used without creating instances. The tables are
    /// public, non-readonly fields, and ParamObj exposes settable properties. Any change made to an
    /// array element or entry is therefore seen by every later lookup in the process.
    /// </summary>
    public class ParamConstValue
    {
        /// <summary>
        /// Returns the name paired with code in the table chosen by _type. For example,
        /// (ParamType.CURR, "502") selects NORVATIA_CURR, reaches the entry ("502","美元") and
        /// returns "美元". Codes are compared as strings, so leading zeros count: NORVATIA_TRADEMODE
        /// holds "0110", and asking it for "110" yields "".
        /// </summary>
        public static string GetNameByCode(ParamType _type, string code)
        {
            // Starts empty and is overwritten only on a match, so the same variable serves as the
            // not-found result for both early returns and a failed scan.
            string Name = "";
            // Null, empty and whitespace-only codes stop here before any table is chosen. Other
            // input is not trimmed, so " 502" with a leading space still reaches the scan and
            // matches nothing.
            if (string.IsNullOrWhiteSpace(code))
            {
                return Name;
            }
            // Stays null only if _type falls through every case of the switch below.
            ParamObj[] objArray = null;

            // Each of the fifteen ParamType members has a case here, and the switch in
            // GetCodeByName pairs them with the same arrays. A new member or table has to be added
            // to both switches; otherwise the method without it returns "" for that type.
            switch (_type)
            {
                case ParamType.CURR:
                    objArray = NORVATIA_CURR;
                    break;
                case ParamType.LEVYMODE:
                    objArray = NORVATIA_LEVYMODE;
                    break;
                case ParamType.TRADEMODE:
                    objArray = NORVATIA_TRADEMODE;
                    break;
                // NORVATIA_UNIT uses three-digit codes with gaps in the numbering. There is no
                // "024" or "064", for instance, so such codes fall through the scan and return "".
                case ParamType.UNIT:
                    objArray = NORVATIA_UNIT;
                    break;
                case ParamType.USETO:
                    objArray = NORVATIA_USETO;
                    break;
                case ParamType.WRAPTYPE:
                    objArray = NORVATIA_WRAPTYPE;
                    break;
                case ParamType.COUNTRY:
                    objArray = NORVATIA_COUNTRY;
                    break;
                // TRANTYPE and TRANSMODE are separate tables. TRANTYPE codes are single
                // characters, including letters such as "A" and "Z". TRANSMODE codes are digits
                // "1" to "6" for price terms such as CIF and FOB, so the same digit gives a
                // different name in each.
                case ParamType.TRANTYPE:
                    objArray = NORVATIA_TRANTYPE;
                    break;
                case ParamType.TRANSMODE:
                    objArray = NORVATIA_TRANSMODE;
                    break;
                case ParamType.LEVYTYPE:
                    objArray = NORVATIA_LEVYTYPE;
                    break;
                case ParamType.COTYPE:
                    objArray = NORVATIA_COTYPE;
                    break;
                case ParamType.FEEMARK:
                    objArray = NORVATIA_FEEMARK;
                    break;

                // The FEEMARK, INSURMARK and OTHERMARK tables all use the codes "1", "2" and "3".
                // Only the chosen table decides whether "1" resolves to the freight, insurance or
                // miscellaneous fee rate.
                case ParamType.INSURMARK:
                    objArray = NORVATIA_INSURMARK;
                    break;
                case ParamType.OTHERMARK:
                    objArray = NORVATIA_OTHERMARK;
                    break;

                case ParamType.LCTYPE:
                    objArray = NORVATIA_LCTYPE;
                    break;

            }
            // There is no default case, so this branch is reached only by an integer cast to
            // ParamType outside the declared members, or by a table field reassigned to null. In
            // both cases the method returns "" instead of throwing.
            if (objArray == null)
            {
                return Name;
            }
            // A linear scan in array order, with no index or dictionary; the largest table,
            // NORVATIA_COUNTRY, is walked entry by entry. Tables need not be sorted, and
            // NORVATIA_LEVYTYPE in fact lists "997" after "999".
            foreach (ParamObj obj in objArray)
            {
                // string.Equals(string) compares ordinally and is case-sensitive. In
                // NORVATIA_TRANTYPE the code "A" matches its entry, but "a" does not.
                if (obj.code.Equals(code))
                {
                    Name = obj.name;
                    // Stopping at the first hit means that if one table held the same code twice,
                    // only the earlier entry's name could ever be returned.
                    break;
                }
            }
            // Holds either the matched name or the initial "". A caller cannot tell blank input,
            // an unmapped type and an unknown code apart from the result alone.
            return Name;
        }


        /// <summary>
        /// 通过值匹配编码
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public static string GetCodeByName(ParamType _type, string Name)
        {
            // Reverse of GetNameByCode: returns the code paired with Name in the table chosen by
            // _type, starting from "" and replacing it only on a match. For example,
            // (ParamType.WRAPTYPE, "纸箱") returns "2", and GetNameByCode(ParamType.WRAPTYPE, "2")
            // gives "纸箱" back. The two methods round-trip for any entry whose code and name each
            // appear once in its table.
            string code = "";
            // Whitespace-only names are rejected here, but names are compared untrimmed below. An
            // entry whose name ends in a space, such as the "7" entry of NORVATIA_TRANTYPE, is
            // found only when the caller passes that trailing space too.
            if (string.IsNullOrWhiteSpace(Name))
            {
                return code;
            }
            ParamObj[] objArray = null;

            // Same type-to-table mapping as in GetNameByCode. Keep the two switches in step: a
            // table reachable through one switch and not the other makes lookups succeed in only
            // one direction.
            switch (_type)
            {
                // Several currency codes share numbers with country codes, such as "502" in both
                // NORVATIA_CURR and NORVATIA_COUNTRY, but the names differ. A currency name
                // therefore never resolves when the COUNTRY type is passed, and the reverse holds
                // too.
                case ParamType.CURR:
                    objArray = NORVATIA_CURR;
                    break;
                case ParamType.LEVYMODE:
                    objArray = NORVATIA_LEVYMODE;
                    break;
                case ParamType.TRADEMODE:
                    objArray = NORVATIA_TRADEMODE;
                    break;
                case ParamType.UNIT:
                    objArray = NORVATIA_UNIT;
                    break;
                case ParamType.USETO:
                    objArray = NORVATIA_USETO;
                    break;
                // The same name can appear in different tables under different codes. "包" is "6"
                // in NORVATIA_WRAPTYPE and "125" in NORVATIA_UNIT, so only the _type argument
                // decides which code comes back.
                case ParamType.WRAPTYPE:
                    objArray = NORVATIA_WRAPTYPE;
                    break;
                case ParamType.COUNTRY:
                    objArray = NORVATIA_COUNTRY;
                    break;
                case ParamType.TRANTYPE:
                    objArray = NORVATIA_TRANTYPE;
                    break;
                case ParamType.TRANSMODE:
                    objArray = NORVATIA_TRANSMODE;
                    break;
                case ParamType.LEVYTYPE:
                    objArray = NORVATIA_LEVYTYPE;
                    break;
                case ParamType.COTYPE:
                    objArray = NORVATIA_COTYPE;
                    break;
                case ParamType.FEEMARK:
                    objArray = NORVATIA_FEEMARK;
                    break;

                case ParamType.INSURMARK:
                    objArray = NORVATIA_INSURMARK;
                    break;
                case ParamType.OTHERMARK:
                    objArray = NORVATIA_OTHERMARK;
                    break;

                // Names in NORVATIA_LCTYPE such as "电    汇" and "信 用 证" contain spaces between
                // characters. Name must reproduce those spaces exactly, so "电汇" returns "" while
                // "信汇", which has no spaces in its entry, returns "1".
                case ParamType.LCTYPE:
                    objArray = NORVATIA_LCTYPE;
                    break;

            }
            // Reached only for ParamType values outside the declared members or for a table field
            // that has been set to null; the empty code is returned.
            if (objArray == null)
            {
                return code;
            }
            // Linear scan from the first entry, mirroring the code lookup above, so its cost grows
            // with the size of the selected table.
            foreach (ParamObj obj in objArray)
            {
                // The whole name is compared ordinally and case-sensitively. "fob" does not match
                // the "FOB" entry in NORVATIA_TRANSMODE. The NORVATIA_TRADEMODE entries "3010" and
                // "3039" end in full-width letters, so an ASCII "A" or "B" at the end of the name
                // finds neither.
                if (obj.name.Equals(Name))
                {
                    code = obj.code;
                    // The first match wins. If a name appeared twice within one table, only the
                    // earlier code would ever be returned.
                    break;
                }
            }
            // Holds the matched code exactly as stored, keeping leading zeros such as "0110", or
            // "" when nothing matched.
            return code;
        }
        //币名
        public static ParamObj[] NORVATIA_CURR = new ParamObj[] 
		{
			new ParamObj("110","港币"),
			new ParamObj("116","日本元"),
			new ParamObj("121","澳门元"),
			new ParamObj("129","菲律宾比索"),
			new ParamObj("132","新加坡元"),
			new ParamObj("133","韩国圆"),
			new ParamObj("136","泰国铢"),
			new ParamObj("142","人民币"),
			new ParamObj("300","欧元"),
			new ParamObj("302","丹麦克朗"),
			new ParamObj("303","英镑"),
			new ParamObj("304","德国马克"),
			new ParamObj("305","法国法郎"),
			new ParamObj("307","意大利里拉"),
			new ParamObj("312","西班牙比赛塔"),
			new ParamObj("315","奥地利先令"),
			new ParamObj("318","芬兰马克"),
			new ParamObj("326","挪威克朗"),
			new ParamObj("330","瑞典克朗"),
			new ParamObj("331","瑞士法郎"),
			new ParamObj("501","加拿大元"),
			new ParamObj("502","美元"),
			new ParamObj("601","澳大利亚元"),
			new ParamObj("609","新西兰元"),
			new ParamObj("122","马来西亚林吉特")
		};
        //征免方式
        public static ParamObj[] NORVATIA_LEVYMODE = new ParamObj[] 
		{
			new ParamObj("1","照章征税"),
			new ParamObj("2","折半征税"),
			new ParamObj("3","全免"),
			new ParamObj("4","特案"),
			new ParamObj("5","随征免性"),
			new ParamObj("6","保证金"),
			new ParamObj("7","保函"),
			new ParamObj("8","折半补税"),
			new ParamObj("9","全额退税")
		};
        //贸易方式
        public static ParamObj[] NORVATIA_TRADEMODE = new ParamObj[] 
		{
			new ParamObj("0110","一般贸易"),
			new ParamObj("0130","易货贸易"),
			new ParamObj("0139","旅游购物商品"),
			new ParamObj("0200","料件放弃"),
			new ParamObj("0214","来料加工"),
			new ParamObj("0245","来料料件内销"),
			new ParamObj("0255","来料深加工"),
			new ParamObj("0258","来料余料结转"),
			new ParamObj("0265","来料料件复出"),
			new ParamObj("0300","来料料件退换"),
			new ParamObj("0314","加工专用油"),
			new ParamObj("0320","不作价设备"),
			new ParamObj("0345","来料成品减免"),
			new ParamObj("0400","成品放弃"),
			new ParamObj("0420","加工贸易设备"),
			new ParamObj("0444","保区进料成品"),
			new ParamObj("0445","保区来料成品"),
			new ParamObj("0446","加工设备内销"),
			new ParamObj("0456","加工设备结转"),
			new ParamObj("0466","加工设备退运"),
			new ParamObj("0500","减免设备结转"),
			new ParamObj("0513","补偿贸易"),
			new ParamObj("0544","保区进料料件"),
			new ParamObj("0545","保区来料料件"),
			new ParamObj("0615","进料对口"),
			new ParamObj("0642","进料以产顶进"),
			new ParamObj("0644","进料料件内销"),
			new ParamObj("0654","进料深加工"),
			new ParamObj("0657","进料余料结转"),
			new ParamObj("0664","进料料件复出"),
			new ParamObj("0700","进料料件退换"),
			new ParamObj("0715","进料非对口"),
			new ParamObj("0744","进料成品减免"),
			new ParamObj("0815","低值辅料"),
			new ParamObj("0844","进料边角料内销"),
			new ParamObj("0845","来料边角料内销"),
			new ParamObj("0864","进料边角料复出"),
			new ParamObj("0865","来料边角料复出"),
			new ParamObj("1139","国轮油物料"),
			new ParamObj("1200","保税间货物"),
			new ParamObj("1215","保税工厂"),
			new ParamObj("1233","保税仓库货物"),
			new ParamObj("1234","保税区仓储转口"),
			new ParamObj("1300","修理物品"),
			new ParamObj("1427","出料加工"),
			new ParamObj("1500","租赁不满一年"),
			new ParamObj("1523","租赁贸易"),
			new ParamObj("1616","寄售代销"),
			new ParamObj("1741","免税品"),
			new ParamObj("1831","外汇商品"),
			new ParamObj("2025","合资合作设备"),
			new ParamObj("2225","外资设备物品"),
			new ParamObj("2439","常驻机构公用"),
			new ParamObj("2600","暂时进出货物"),
			new ParamObj("2700","展览品"),
			new ParamObj("2939","陈列样品"),
			new ParamObj("3010","货样广告品Ａ"),
			new ParamObj("3039","货样广告品Ｂ"),
			new ParamObj("3100","无代价抵偿"),
			new ParamObj("3339","其他进出口免费"),
			new ParamObj("3410","承包工程进口"),
			new ParamObj("3422","对外承包出口"),
			new ParamObj("3511","援助物资"),
			new ParamObj("3611","无偿军援"),
			new ParamObj("3612","捐赠物资"),
			new ParamObj("3910","军事装备"),
			new ParamObj("4019","边境小额"),
			new ParamObj("4039","对台小额"),
			new ParamObj("4139","对台小额商品交易"),
			new ParamObj("4200","驻外机构运回"),
			new ParamObj("4239","驻外机构购进"),
			new ParamObj("4400","来料成品退换"),
			new ParamObj("4500","直接退运"),
			new ParamObj("4539","进口溢误卸"),
			new ParamObj("4561","退运货物"),
			new ParamObj("4600","进料成品退换"),
			new ParamObj("5000","料件进出区"),
			new ParamObj("5010","出口加工区研发货"),
			new ParamObj("5014","区内来料加工"),
			new ParamObj("5015","区内加工货物"),
			new ParamObj("5033","区内仓储货物"),
			new ParamObj("5034","区内物流货物"),
			new ParamObj("5100","成品进出区"),
			new ParamObj("5200","区内边角调出"),
			new ParamObj("5300","设备进出区"),
			new ParamObj("5335","境外设备进区"),
			new ParamObj("5361","区内设备退运"),
			new ParamObj("6033","物流中心进出境货"),
			new ParamObj("9600","内贸货物跨境运输"),
			new ParamObj("9639","海关处理货物"),
			new ParamObj("9700","后续补税"),
			new ParamObj("9739","其他贸易"),
			new ParamObj("9800","租赁征税"),
			new ParamObj("9839","留赠转卖物品"),
			new ParamObj("9900","其他")

		};
        //计量单位
        public static ParamObj[] NORVATIA_UNIT = new ParamObj[] 
		{
			new ParamObj("001","台"),
			new ParamObj("002","座"),
			new ParamObj("003","辆"),
			new ParamObj("004","艘"),
			new ParamObj("005","架"),
			new ParamObj("006","套"),
			new ParamObj("007","个"),
			new ParamObj("008","只"),
			new ParamObj("009","头"),
			new ParamObj("010","张"),
			new ParamObj("011","件"),
			new ParamObj("012","支"),
			new ParamObj("013","枝"),
			new ParamObj("014","根"),
			new ParamObj("015","条"),
			new ParamObj("016","把"),
			new ParamObj("017","块"),
			new ParamObj("018","卷"),
			new ParamObj("019","副"),
			new ParamObj("020","片"),
			new ParamObj("021","组"),
			new ParamObj("022","份"),
			new ParamObj("023","幅"),
			new ParamObj("025","双"),
			new ParamObj("026","对"),
			new ParamObj("027","棵"),
			new ParamObj("028","株"),
			new ParamObj("029","井"),
			new ParamObj("030","米"),
			new ParamObj("031","盘"),
			new ParamObj("032","平方米"),
			new ParamObj("033","立方米"),
			new ParamObj("034","筒"),
			new ParamObj("035","千克"),
			new ParamObj("036","克"),
			new ParamObj("037","盆"),
			new ParamObj("038","万个"),
			new ParamObj("039","具"),
			new ParamObj("040","百副"),
			new ParamObj("041","百支"),
			new ParamObj("042","百把"),
			new ParamObj("043","百个"),
			new ParamObj("044","百片"),
			new ParamObj("045","刀"),
			new ParamObj("046","疋"),
			new ParamObj("047","公担"),
			new ParamObj("048","扇"),
			new ParamObj("049","百枝"),
			new ParamObj("050","千只"),
			new ParamObj("051","千块"),
			new ParamObj("052","千盒"),
			new ParamObj("053","千枝"),
			new ParamObj("054","千个"),
			new ParamObj("055","亿支"),
			new ParamObj("056","亿个"),
			new ParamObj("057","万套"),
			new ParamObj("058","千张"),
			new ParamObj("059","万张"),
			new ParamObj("060","千伏安"),
			new ParamObj("061","千瓦"),
			new ParamObj("062","千瓦时"),
			new ParamObj("063","千升"),
			new ParamObj("067","英尺"),
			new ParamObj("070","吨"),
			new ParamObj("071","长吨"),
			new ParamObj("072","短吨"),
			new ParamObj("073","司马担"),
			new ParamObj("074","司马斤"),
			new ParamObj("075","斤"),
			new ParamObj("076","磅"),
			new ParamObj("077","担"),
			new ParamObj("078","英担"),
			new ParamObj("079","短担"),
			new ParamObj("080","两"),
			new ParamObj("081","市担"),
			new ParamObj("083","盎司"),
			new ParamObj("084","克拉"),
			new ParamObj("085","市尺"),
			new ParamObj("086","码"),
			new ParamObj("088","英寸"),
			new ParamObj("089","寸"),
			new ParamObj("095","升"),
			new ParamObj("096","毫升"),
			new ParamObj("097","英加仑"),
			new ParamObj("098","美加仑"),
			new ParamObj("099","立方英尺"),
			new ParamObj("101","立方尺"),
			new ParamObj("110","平方码"),
			new ParamObj("111","平方英尺"),
			new ParamObj("112","平方尺"),
			new ParamObj("115","英制马力"),
			new ParamObj("116","公制马力"),
			new ParamObj("118","令"),
			new ParamObj("120","箱"),
			new ParamObj("121","批"),
			new ParamObj("122","罐"),
			new ParamObj("123","桶"),
			new ParamObj("124","扎"),
			new ParamObj("125","包"),
			new ParamObj("126","箩"),
			new ParamObj("127","打"),
			new ParamObj("128","筐"),
			new ParamObj("129","罗"),
			new ParamObj("130","匹"),
			new ParamObj("131","册"),
			new ParamObj("132","本"),
			new ParamObj("133","发"),
			new ParamObj("134","枚"),
			new ParamObj("135","捆"),
			new ParamObj("136","袋"),
			new ParamObj("139","粒"),
			new ParamObj("140","盒"),
			new ParamObj("141","合"),
			new ParamObj("142","瓶"),
			new ParamObj("143","千支"),
			new ParamObj("144","万双"),
			new ParamObj("145","万粒"),
			new ParamObj("146","千粒"),
			new ParamObj("147","千米"),
			new ParamObj("148","千英尺"),
			new ParamObj("149","百万贝可"),
			new ParamObj("163","部")
		};
        //用途
        public static ParamObj[] NORVATIA_USETO = new ParamObj[] 
		{
			new ParamObj("01","外贸自营内销"),
			new ParamObj("02","特区内销"),
			new ParamObj("03","其它内销"),
			new ParamObj("04","企业自用"),
			new ParamObj("05","加工返销"),
			new ParamObj("06","借用"),
			new ParamObj("07","收保证金"),
			new ParamObj("08","免费提供"),
			new ParamObj("09","作价提供"),
			new ParamObj("10","货样,广告品"),
			new ParamObj("11","其它")
		};
        //包装种类,
        public static ParamObj[] NORVATIA_WRAPTYPE = new ParamObj[] 
		{
			new ParamObj("1","木箱"),
			new ParamObj("2","纸箱"),
			new ParamObj("3","桶装"),
			new ParamObj("4","散装"),
			new ParamObj("5","托盘"),
			new ParamObj("6","包"),
			new ParamObj("7","其它")
		};
        //国家代码
        public static ParamObj[] NORVATIA_COUNTRY = new ParamObj[] 
		{
			new ParamObj("101","阿富汗"),
			new ParamObj("102","巴林"),
			new ParamObj("103","孟加拉国"),
			new ParamObj("104","不丹"),
			new ParamObj("105","文莱"),
			new ParamObj("106","缅甸"),
			new ParamObj("107","柬埔寨"),
			new ParamObj("108","塞浦路斯"),
			new ParamObj("109","朝鲜"),
			new ParamObj("110","香港"),
			new ParamObj("111","印度"),
			new ParamObj("112","印度尼西亚"),
			new ParamObj("113","伊朗"),
			new ParamObj("114","伊拉克"),
			new ParamObj("115","以色列"),
			new ParamObj("116","日本"),
			new ParamObj("117","约旦"),
			new ParamObj("118","科威特"),
			new ParamObj("119","老挝"),
			new ParamObj("120","黎巴嫩"),
			new ParamObj("121","澳门"),
			new ParamObj("122","马来西亚"),
			new ParamObj("123","马尔代夫"),
			new ParamObj("124","蒙古"),
			new ParamObj("125","尼泊尔联邦民主共和国"),
			new ParamObj("126","阿曼"),
			new ParamObj("127","巴基斯坦"),
			new ParamObj("128","巴勒斯坦"),
			new ParamObj("129","菲律宾"),
			new ParamObj("130","卡塔尔"),
			new ParamObj("131","沙特阿拉伯"),
			new ParamObj("132","新加坡"),
			new ParamObj("133","韩国"),
			new ParamObj("134","斯里兰卡"),
			new ParamObj("135","叙利亚"),
			new ParamObj("136","泰国"),
			new ParamObj("137","土耳其"),
			new ParamObj("138","阿联酋"),
			new ParamObj("139","也门"),
			new ParamObj("141","越南"),
			new ParamObj("142","中国"),
			new ParamObj("143","台澎金马关税区"),
			new ParamObj("144","东帝汶"),
			new ParamObj("145","哈萨克斯坦"),
			new ParamObj("146","吉尔吉斯斯坦"),
			new ParamObj("147","塔吉克斯坦"),
			new ParamObj("148","土库曼斯坦"),
			new ParamObj("149","乌兹别克斯坦"),
			new ParamObj("199","亚洲其他国家(地区)"),
			new ParamObj("201","阿尔及利亚"),
			new ParamObj("202","安哥拉"),
			new ParamObj("203","贝宁"),
			new ParamObj("204","博茨瓦那"),
			new ParamObj("205","布隆迪"),
			new ParamObj("206","喀麦隆"),
			new ParamObj("207","加那利群岛"),
			new ParamObj("208","佛得角"),
			new ParamObj("209","中非"),
			new ParamObj("210","塞卜泰(休达)"),
			new ParamObj("211","乍得"),
			new ParamObj("212","科摩罗"),
			new ParamObj("213","刚果(布)"),
			new ParamObj("214","吉布提"),
			new ParamObj("215","埃及"),
			new ParamObj("216","赤道几内亚"),
			new ParamObj("217","埃塞俄比亚"),
			new ParamObj("218","加蓬"),
			new ParamObj("219","冈比亚"),
			new ParamObj("220","加纳"),
			new ParamObj("221","几内亚"),
			new ParamObj("222","几内亚比绍"),
			new ParamObj("223","科特迪瓦"),
			new ParamObj("224","肯尼亚"),
			new ParamObj("225","利比里亚"),
			new ParamObj("226","利比亚"),
			new ParamObj("227","马达加斯加"),
			new ParamObj("228","马拉维"),
			new ParamObj("229","马里"),
			new ParamObj("230","毛里塔尼亚"),
			new ParamObj("231","毛里求斯"),
			new ParamObj("232","摩洛哥"),
			new ParamObj("233","莫桑比克"),
			new ParamObj("234","纳米比亚"),
			new ParamObj("235","尼日尔"),
			new ParamObj("236","尼日利亚"),
			new ParamObj("237","留尼汪"),
			new ParamObj("238","卢旺达"),
			new ParamObj("239","圣多美和普林西比"),
			new ParamObj("240","塞内加尔"),
			new ParamObj("241","塞舌尔"),
			new ParamObj("242","塞拉利昂"),
			new ParamObj("243","索马里"),
			new ParamObj("244","南非"),
			new ParamObj("245","西撒哈拉"),
			new ParamObj("246","苏丹"),
			new ParamObj("247","坦桑尼亚"),
			new ParamObj("248","多哥"),
			new ParamObj("249","突尼斯"),
			new ParamObj("250","乌干达"),
			new ParamObj("251","布基纳法索"),
			new ParamObj("252","刚果(金)"),
			new ParamObj("253","赞比亚"),
			new ParamObj("254","津巴布韦"),
			new ParamObj("255","莱索托"),
			new ParamObj("256","梅利利亚"),
			new ParamObj("257","斯威士兰"),
			new ParamObj("258","厄立特里亚"),
			new ParamObj("259","马约特"),
			new ParamObj("299","非洲其他国家(地区)"),
			new ParamObj("301","比利时"),
			new ParamObj("302","丹麦"),
			new ParamObj("303","英国"),
			new ParamObj("304","德国"),
			new ParamObj("305","法国"),
			new ParamObj("306","爱尔兰"),
			new ParamObj("307","意大利"),
			new ParamObj("308","卢森堡"),
			new ParamObj("309","荷兰"),
			new ParamObj("310","希腊"),
			new ParamObj("311","葡萄牙"),
			new ParamObj("312","西班牙"),
			new ParamObj("313","阿尔巴尼亚"),
			new ParamObj("314","安道尔"),
			new ParamObj("315","奥地利"),
			new ParamObj("316","保加利亚"),
			new ParamObj("318","芬兰"),
			new ParamObj("320","直布罗陀"),
			new ParamObj("321","匈牙利"),
			new ParamObj("322","冰岛"),
			new ParamObj("323","列支敦士登"),
			new ParamObj("324","马耳他"),
			new ParamObj("325","摩纳哥"),
			new ParamObj("326","挪威"),
			new ParamObj("327","波兰"),
			new ParamObj("328","罗马尼亚"),
			new ParamObj("329","圣马力诺"),
			new ParamObj("330","瑞典"),
			new ParamObj("331","瑞士"),
			new ParamObj("334","爱沙尼亚"),
			new ParamObj("335","拉脱维亚"),
			new ParamObj("336","立陶宛"),
			new ParamObj("337","格鲁吉亚"),
			new ParamObj("338","亚美尼亚"),
			new ParamObj("339","阿塞拜疆"),
			new ParamObj("340","白俄罗斯"),
			new ParamObj("343","摩尔多瓦"),
			new ParamObj("344","俄罗斯联邦"),
			new ParamObj("347","乌克兰"),
			new ParamObj("349","塞尔维亚和黑山"),
			new ParamObj("350","斯洛文尼亚"),
			new ParamObj("351","克罗地亚"),
			new ParamObj("352","捷克"),
			new ParamObj("353","斯洛伐克"),
			new ParamObj("354","前南马其顿"),
			new ParamObj("355","波黑"),
			new ParamObj("356","梵蒂冈城国"),
			new ParamObj("357","法罗群岛"),
			new ParamObj("358","塞尔维亚"),
			new ParamObj("359","黑山"),
			new ParamObj("399","欧洲其他国家(地区)"),
			new ParamObj("401","安提瓜和巴布达"),
			new ParamObj("402","阿根廷"),
			new ParamObj("403","阿鲁巴"),
			new ParamObj("404","巴哈马"),
			new ParamObj("405","巴巴多斯"),
			new ParamObj("406","伯利兹"),
			new ParamObj("408","玻利维亚"),
			new ParamObj("409","博内尔"),
			new ParamObj("410","巴西"),
			new ParamObj("411","开曼群岛"),
			new ParamObj("412","智利"),
			new ParamObj("413","哥伦比亚"),
			new ParamObj("414","多米尼克"),
			new ParamObj("415","哥斯达黎加"),
			new ParamObj("416","古巴"),
			new ParamObj("417","库腊索岛"),
			new ParamObj("418","多米尼加共和国"),
			new ParamObj("419","厄瓜多尔"),
			new ParamObj("420","法属圭亚那"),
			new ParamObj("421","格林纳达"),
			new ParamObj("422","瓜德罗普"),
			new ParamObj("423","危地马拉"),
			new ParamObj("424","圭亚那"),
			new ParamObj("425","海地"),
			new ParamObj("426","洪都拉斯"),
			new ParamObj("427","牙买加"),
			new ParamObj("428","马提尼克"),
			new ParamObj("429","墨西哥"),
			new ParamObj("430","蒙特塞拉特"),
			new ParamObj("431","尼加拉瓜"),
			new ParamObj("432","巴拿马"),
			new ParamObj("433","巴拉圭"),
			new ParamObj("434","秘鲁"),
			new ParamObj("435","波多黎各"),
			new ParamObj("436","萨巴"),
			new ParamObj("437","圣卢西亚"),
			new ParamObj("438","圣马丁岛"),
			new ParamObj("439","圣文森特和格林纳丁斯"),
			new ParamObj("440","萨尔瓦多"),
			new ParamObj("441","苏里南"),
			new ParamObj("442","特立尼达和多巴哥"),
			new ParamObj("443","特克斯和凯科斯群岛"),
			new ParamObj("444","乌拉圭"),
			new ParamObj("445","委内瑞拉"),
			new ParamObj("446","英属维尔京群岛"),
			new ParamObj("447","圣其茨和尼维斯"),
			new ParamObj("448","圣皮埃尔和密克隆"),
			new ParamObj("449","荷属安地列斯"),
			new ParamObj("499","拉丁美洲其他国家(地区)"),
			new ParamObj("501","加拿大"),
			new ParamObj("502","美国"),
			new ParamObj("503","格陵兰"),
			new ParamObj("504","百慕大"),
			new ParamObj("599","北美洲其他国家(地区)"),
			new ParamObj("601","澳大利亚"),
			new ParamObj("602","库克群岛"),
			new ParamObj("603","斐济"),
			new ParamObj("604","盖比群岛"),
			new ParamObj("605","马克萨斯群岛"),
			new ParamObj("606","瑙鲁"),
			new ParamObj("607","新喀里多尼亚"),
			new ParamObj("608","瓦努阿图"),
			new ParamObj("609","新西兰"),
			new ParamObj("610","诺福克岛"),
			new ParamObj("611","巴布亚新几内亚"),
			new ParamObj("612","社会群岛"),
			new ParamObj("613","所罗门群岛"),
			new ParamObj("614","汤加"),
			new ParamObj("615","土阿莫土群岛"),
			new ParamObj("616","土布艾群岛"),
			new ParamObj("617","萨摩亚"),
			new ParamObj("618","基里巴斯"),
			new ParamObj("619","图瓦卢"),
			new ParamObj("620","密克罗尼西亚联邦"),
			new ParamObj("621","马绍尔群岛"),
			new ParamObj("622","帕劳"),
			new ParamObj("623","法属波利尼西亚"),
			new ParamObj("625","瓦利斯和浮图纳"),
			new ParamObj("699","大洋洲其他国家(地区)"),
			new ParamObj("701","国(地)别不详"),
			new ParamObj("702","联合国及机构和国际组织"),
			new ParamObj("999","中性包装原产国别")
		};
        //运输方式
        public static ParamObj[] NORVATIA_TRANTYPE = new ParamObj[] 
		{
			new ParamObj("0","非保税区"),
			new ParamObj("1","监管仓库"),
			new ParamObj("2","水路运输"),
			new ParamObj("3","铁路运输"),
			new ParamObj("4","公路运输"),
			new ParamObj("5","航空运输"),
			new ParamObj("6","邮件运输"),
			new ParamObj("7","保税区 "),
			new ParamObj("8","保税仓库"),
			new ParamObj("9","其它运输"),
			new ParamObj("A","全部运输"),
			new ParamObj("H","边境特殊"),
			new ParamObj("W","物流中心"),
			new ParamObj("X","物流园区"),
			new ParamObj("Y","保税港区"),
			new ParamObj("Z","出口加工")
		};
        //成交方式
        public static ParamObj[] NORVATIA_TRANSMODE = new ParamObj[] 
		{
			new ParamObj("1","CIF"),
			new ParamObj("2","C&F"),
			new ParamObj("3","FOB"),
			new ParamObj("4","C&I"),
			new ParamObj("5","市场价"),
			new ParamObj("6","垫仓")
		};
        //征免性质
        public static ParamObj[] NORVATIA_LEVYTYPE = new ParamObj[] 
		{
			new ParamObj("101","一般征税"),
			new ParamObj("118","整车征税"),
			new ParamObj("119","零部件征"),
			new ParamObj("201","无偿援助"),
			new ParamObj("299","其他法定"),
			new ParamObj("301","特定区域"),
			new ParamObj("307","保税区"),
			new ParamObj("399","其他地区"),
			new ParamObj("401","科教用品"),
			new ParamObj("403","技术改造"),
			new ParamObj("406","重大项目"),
			new ParamObj("412","基础设施"),
			new ParamObj("413","残疾人"),
			new ParamObj("417","远洋渔业"),
			new ParamObj("418","国产化"),
			new ParamObj("419","整车特征"),
			new ParamObj("420","远洋船舶"),
			new ParamObj("421","内销设备"),
			new ParamObj("422","集成电路"),
			new ParamObj("423","新型显示"),
			new ParamObj("499","ITA产品"),
			new ParamObj("501","加工设备"),
			new ParamObj("502","来料加工"),
			new ParamObj("503","进料加工"),
			new ParamObj("506","边境小额"),
			new ParamObj("510","港澳OPA"),
			new ParamObj("601","中外合资"),
			new ParamObj("602","中外合作"),
			new ParamObj("603","外资企业"),
			new ParamObj("605","勘探开发"),
			new ParamObj("606","海洋石油"),
			new ParamObj("608","陆上石油"),
			new ParamObj("609","贷款项目"),
			new ParamObj("611","贷款中标"),
			new ParamObj("789","鼓励项目"),
			new ParamObj("799","自有资金"),
			new ParamObj("801","救灾捐赠"),
			new ParamObj("802","扶贫慈善"),
			new ParamObj("888","航材减免"),
			new ParamObj("898","国批减免"),
			new ParamObj("998","内部暂定"),
			new ParamObj("999","例外减免"),
			new ParamObj("997","自贸协定")
		};
        //企业性质
        public static ParamObj[] NORVATIA_COTYPE = new ParamObj[] 
		{
			new ParamObj("1","国有"),
			new ParamObj("2","合作"),
			new ParamObj("3","合资"),
			new ParamObj("4","独资"),
			new ParamObj("5","集体"),
			new ParamObj("6","私营"),
			new ParamObj("7","个体工商户"),
			new ParamObj("8","报关"),
			new ParamObj("9","其他"),
		};
        //运费标记 1=运费率 2=每单位运费 3=运费总价
        public static ParamObj[] NORVATIA_FEEMARK = new ParamObj[] 
		{
			new ParamObj("1","运费率(百分比)"),
			new ParamObj("2","每单位运费"),
			new ParamObj("3","运费总价"),
		};
        //保险费标记 1=保险费率 2=每单位保险费 3=保险费总价
        public static ParamObj[] NORVATIA_INSURMARK = new ParamObj[] 
		{
			new ParamObj("1","保险费率(百分比)"),
			new ParamObj("2","每单位保险费"),
			new ParamObj("3","保险费总价"),
		};
        //杂费标记 1=杂费率 2=每单位杂费 3=杂费总价
        public static ParamObj[] NORVATIA_OTHERMARK = new ParamObj[] 
		{
			new ParamObj("1","杂费率(百分比)"),
			new ParamObj("2","每单位杂费"),
			new ParamObj("3","杂费总价"),
		};
        //TT路径 1、信汇 2、电汇 3、票汇 4、付款交单 5、承兑交单 6、信用证 7、先出后结 8、先结后出 9、其他
        public static ParamObj[] NORVATIA_LCTYPE = new ParamObj[] 
		{
			new ParamObj("1","信汇"),
			new ParamObj("2","电    汇"),
			new ParamObj("3","票    汇"),
			new ParamObj("4","付款交单"),
			new ParamObj("5","承兑交单"),
			new ParamObj("6","信 用 证"),
			new ParamObj("7","先出后结"),
			new ParamObj("8","先结后出"),
			new ParamObj("9","其    他"),
		};
    }
}
