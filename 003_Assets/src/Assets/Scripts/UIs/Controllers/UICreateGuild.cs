/*
 * Plain data holders: InputTextData carries a text prompt's input, message and title, and
 * CreateGuildData carries a guild's name, icon and notice.
 */
using UnityEngine;



/// <summary>
/// 命名输入数据
/// </summary>
public class InputTextData
{
	public string input;
	public string message;
	public string title;

	public InputTextData(string input_str, string message_str, string title_str)
	{
		this.input = input_str;
		this.message = message_str;
		this.title = title_str;
	}
}

/// <summary>
/// 创建军团信息
/// </summary>
public class CreateGuildData
{
	public string guildname;
	public int icon;
	public string guildnotice;
}
