/// <summary>
/// 服务器返回码(result), 其余返回码的文字由MyLanguageManager.GetServerNotice给出
/// </summary>
public enum ServerNoticeTable
{
    SUCCESS = 1,
}
