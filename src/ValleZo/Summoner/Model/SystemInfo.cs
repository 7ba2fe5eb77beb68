namespace ValleZo.Summoner.Model
{
	public class SystemInfo
	{
		/// <summary>
		/// 说明：产品类型
	/// 类型：int
		/// </summary>
		public int product { get;set; }

		/// <summary>
		/// 说明：协议版本
	/// 类型：string
		/// </summary>
		public string serverVersion { get;set; }

		/// <summary>
		/// 说明：会话ID
	/// 类型：string
		/// </summary>
		public string sid { get;set; }

		/// <summary>
		/// Fixed defaults, so every response built here carries the same values.
		/// </summary>
		public SystemInfo()
		{
			sid = "09522b0b-2456-4275-98b3-d4509766d183";
			product = 0;
			serverVersion = "0.9";
		}

		public static RespCommonObjectExt getRespSystem()
		{
			// Builds a new wrapper and SystemInfo on each call, so none are shared.
			RespCommonObjectExt respObj = new RespCommonObjectExt();
			respObj.obj = new SystemInfo();
			return respObj;
		}

	}
}
