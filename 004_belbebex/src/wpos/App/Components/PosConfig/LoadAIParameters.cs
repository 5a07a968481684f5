/*
 * Builds a string-keyed dictionary of AI settings from three stored options, read through one
 * shared StartService. It falls back to fixed defaults when an option or its value is null, and
 * adds PosCode only when the current login has both codes.
 */
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.Service.melnolia.PosLogin;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig
{
	public static class LoadAIParameters
	{
		/// <summary>
		/// Created once with the class and reused by every call.
		/// </summary>
		private static readonly StartService mStartService = new StartService();

		public static Dictionary<string, string> LoadAiSettings()
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			pos.model.cashierdb.table.PosOpt option = mStartService.getOption("AiTenant");
			pos.model.cashierdb.table.PosOpt option2 = mStartService.getOption("AiSnNo");
			pos.model.cashierdb.table.PosOpt option3 = mStartService.getOption("AiCameraNum");
			if (option?.OptValue != null)
			{
				dictionary.Add("Tenant", option.OptValue);
			}
			else
			{
				dictionary.Add("Tenant", "dorteren");
			}
			if (option2?.OptValue != null)
			{
				dictionary.Add("SnNo", option2.OptValue);
			}
			else
			{
				dictionary.Add("SnNo", "");
			}
			// If both codes are non-empty, tenant "T1" and code "05" give "T1:05"; otherwise the
			// key is absent.
			if (!string.IsNullOrEmpty(CurrUserLogin.PosTenantCode) && !string.IsNullOrEmpty(CurrUserLogin.PosCode))
			{
				dictionary.Add("PosCode", CurrUserLogin.PosTenantCode + ":" + CurrUserLogin.PosCode);
			}
			if (option3?.OptValue != null)
			{
				dictionary.Add("cameraNum", option3.OptValue);
			}
			else
			{
				dictionary.Add("cameraNum", "0");
			}
			return dictionary;
		}
	}
}
