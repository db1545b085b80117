/*
 * Lists Android and iOS store markets, each numbered from zero, plus log levels ordered DEBUG to
 * NONE.
 */
namespace NE
{
	namespace Hsp
	{
		public enum HSPAndroidMarkets
		{
			GOOGLE = 0,
			TSTORE,
			/// <summary>
			/// C# identifiers cannot begin with a digit, so these names carry a leading underscore.
			/// </summary>
			_360,
			BAIDU,
			XIAOMI,
			UC,
			BILIBILI,
			FLYME,
			_37,
			RAKUTEN,
			HUAWEI,
			OPPO,
			WANDOU,
			ANZHI,
            OTAKU,
            OTAKUCHANNEL,
            XINDONG,
		}

		public enum HSPIOSMarkets
		{
			APPLE = 0,
			_91,
		}

		public enum LogLevelType
		{
			DEBUG = 0,
			INFO,
			WARN,
			ERROR,
			NONE
		}
	}
}
