/*
 * Validates player names and masks sensitive words in chat text. A word list loaded once from a
 * text asset feeds the shared BadWordsFilter, which Checking uses after its character-class tests.
 * Masking uses one of two regex patterns chosen by the current channel type.
 * ReplaceIllegalCharacter removes spaces, masks each match with same-length asterisks, then puts
 * the spaces back at their old positions.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using UnityEngine;
using StringFilter;

public sealed partial class FilterHelper {

	#region Regex string
	/// <summary>
	/// 数字
	/// </summary>
	const string pattenNum = "[0-9]";
	/// <summary>
	/// 字母
	/// </summary>
	const string pattenLetter = "[a-zA-Z]";
	
	/// <summary>
	/// 中文
	/// </summary>
	const string pattenChinese = @"[\u4e00-\u9fa5]";
	#endregion
	
	#region 非法关键字过滤
	
	//通用过滤规则，所有渠道平台都需要自行进行判断检测
	public static BadWordsFilter bwFilter = new BadWordsFilter();
	
	/// <summary>
	/// Alternation regex for the ET_uc and ET_wandoujia channels; ReplaceIllegalCharacter_uc also
	/// splits it into pieces on '|'.
	/// </summary>
	private static string ucPattern;
	
	/****由玩家昵称需求导致的特殊需求*****/
	//私聊的过滤敏感词
	private static string privateChatPattern;
	
	/***********************************/
	
	
	//初始化过滤规则
	private static bool Inited;
	
	/// <summary>
	/// Guards the one-time split of ucPattern; it is separate from Inited, which guards the word
	/// list.
	/// </summary>
	private static bool _init;
	

	
	//设置过滤规则
	public static void initStringFilter(TextAsset asset){
		// Only the first call loads words, so later assets are ignored.
		if (!Inited){
			// CRLF and bare LF line breaks both split the list.
			string[] SensitiveWords = asset.text.Split(new string[]{"\r\n", "\n"}, StringSplitOptions.None);
			foreach(string sw in SensitiveWords){
				// Blank lines are skipped so that no empty key is added.
				if (sw!=null && sw != string.Empty){
					bwFilter.AddKey(sw);
				}
			}
			Inited = true;	
		}	
	}
	#endregion
	
	#region 非法名字检测
	//检测名字正确性
	public static bool Checking(string temp, ref string returnStr){
		if(temp.Length == 0){
			// The message is written only when the caller passes a non-null returnStr.
			if (returnStr != null)
				returnStr = "名字不能为空";
			return false;
		}
		
		// Later checks see the name without spaces, so "a b" is judged as "ab"; the caller's
		// string is unchanged because temp is passed by value.
		temp = temp.Replace(" ", string.Empty);
		
		if(temp.Length == 0){
			if (returnStr != null)
				returnStr = "名字不能为空";
			return false;
		}
		
		for (int i =0 ; i < temp.Length; i++){
			
			// Each character must be in the CJK range, an ASCII letter or a digit: "张3a" passes,
			// "a_b" fails at '_'.
			if(Regex.IsMatch(temp[i].ToString(), pattenChinese) || Regex.IsMatch(temp[i].ToString(), pattenLetter) || Regex.IsMatch(temp[i].ToString(), pattenNum))
				continue;
			
			
			if (returnStr != null)
				returnStr = "名字不能包含标点或特殊字符";
			return false;
		}
		
		
		if (bwFilter.HasBadWord(temp)){
			if (returnStr != null)
				returnStr = "名字不能包含非法词汇";
			return false;
		}

		return true;
	}
	
	
	
	
	
	
	//过滤掉敏感词汇
	public static bool ReplaceIllegalCharacter_uc(ref string temp) {
		if(!_init){
			// For example, "ab|cd" gives the pieces "ab" and "cd".
			pattens = ucPattern.Split('|');
			_init = true;	
		}
		
		for(int i = 0; i < pattens.Length; i++) {
			if(!string.IsNullOrEmpty(pattens[i].Trim())) {
				// Each piece is used as a regex for both the match and the replace, and only the
				// first matching piece is masked.
				if(Regex.IsMatch(temp, "(" + pattens[i] + ")")) {
					Dbg.ERROR_MSG(true + pattens[i]);
					temp = Regex.Replace(temp, "(" + pattens[i] + ")", "***");
					return true;
				}
			}
		}
		
		
		return false;

	}
	
	//过滤非法字符
    public static bool ReplaceIllegalCharacter(ref string temp) {
		
		// Empty or all-space input becomes a single space and returns false; any other input
		// returns true, whether or not anything was masked.
		if (temp.Length == 0){
			temp = " ";
			return false;	
		}
		
		//存储空格所在的位置
		List<int> spaces = new List<int>();
		
		for(int i = 0, l = temp.Length; i < l; i++) {
			if(temp[i].Equals(' ')) {
				spaces.Add(i);
			}
		}
		
		temp = temp.Replace(" ", string.Empty);
		if(temp.Length == 0) {
			temp = " ";
			return false;
		}
		
		Match m;
		
		while(IsHAVEIllegalCharacter(out m, ref temp)) {
			// Each capture is replaced by asterisks of equal length, so the length is kept and the
			// saved space positions stay valid.
			for(int j = 0; j < m.Groups.Count; j++) {
				Group g = m.Groups[j];
				
				for(int k = 0; k < g.Captures.Count; k++) {
					string str = string.Empty;
					for(int s = 0; s < g.Captures[k].Length; s ++) {
						str += "*";
					}
					temp = temp.Replace(g.Captures[k].Value, str);
				}
			}
		}
		
		
		
		// Inserting in ascending order restores the original spacing: for "a b c", the spaces at 1
		// and 3 give "abc", then "a bc", then "a b c".
		for(int idx = 0; idx < spaces.Count; idx++) {
			if(spaces[idx] <= temp.Length) {
				temp = temp.Insert(spaces[idx], " ");
			}
		}
		
		
		
		return true;
    }
	
	/// <summary>
	/// 正则表达式
	/// </summary>
	/// <param name="temp"></param>
	/// <returns></returns>
	private static bool IsHAVEIllegalCharacter(out Match m, ref string temp) {
		if(GameCommon.curQDType == EQDTYPE.ET_uc || GameCommon.curQDType == EQDTYPE.ET_wandoujia) {
			Regex r = new Regex(ucPattern);
			m = r.Match(temp);
		}
		else {
			Regex r = new Regex(privateChatPattern);
			m = r.Match(temp);	
		}
		
		return m.Success;
	}
	#endregion

}
