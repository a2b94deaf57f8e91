using System.Configuration;
namespace BralaRia.ClassManager.ExUtility
{
	/// <summary>
	/// 连接字符串配置
	/// </summary>
	public class PubConstant
	{
		/// <summary>
		/// 得到配置文件 connectionStrings 中按实例名保存的连接字符串
		/// </summary>
		public static string GetConnectionString(string InstanceName)
		{
			return ConfigurationManager.ConnectionStrings[InstanceName].ConnectionString;
		}
	}
}
