using System.ComponentModel;

namespace belbebex.pos.driver.ai.os.models
{
    /// <summary>
    /// 消息代码类型枚举
    /// </summary>
    public enum ReplyCodeType
    {
        /// <summary>
        /// 未知错误
        /// </summary>
        [Description("未知错误")]
        ErrUnknown = 0,
        /// <summary>
        /// 操作成功
        /// </summary>
        [Description("操作成功")]
        Success = 1,

        /// <summary>
        /// 程序未初始化
        /// </summary>
        [Description("程序未初始化")]
        ErrNotInit = 1001,
        /// <summary>
        /// 初始化失败，请检查接口参数
        /// </summary>
        [Description("程序初始化失败")]
        ErrInit = 1002,
        /// <summary>
        /// 接口参数错误
        /// </summary>
        [Description("接口参数错误")]
        ErrParams = 1003,
		/// <summary>
		/// 获取到的程序版本信息是空 需要检查版本信息读取功能
		/// </summary>
		[Description("程序版本信息异常")]
		ErrVersionInfo = 1004,
		/// <summary>
		/// 修改配置信息失败
		/// </summary>
		[Description("修改配置信息失败")]
		ErrSetConfig = 1005,
		/// <summary>
		/// 操作类型错误：比如设设置删除文件路径'delete_fold_path'，与实际功能不符
		/// </summary>
		[Description("不支持的操作")]
		ErrNotSupport = 1006,

		/// <summary>
		/// 收银机ID(sn)替换错误（SN保存标签出错）
		/// </summary>
		[Description("新旧SN替换错误")]
        ErrReplaceSN = 2001,
        /// <summary>
        /// 收银机未激活，试用过程超时或未激活其他问题
        /// </summary>
        [Description("设备未激活")]
        ErrNotActivate = 2002,
        /// <summary>
        /// 收银机激活异常
        /// </summary>
        [Description("设备激活失败")]
        ErrActivate = 2003,
        /// <summary>
        /// 获取到的设备信息是空 需要检查设备相关功能
        /// </summary>
        [Description("设备信息异常")]
        ErrDeviceInfo = 2004,
        /// <summary>
        /// 测试激活码已过期
        /// </summary>
        [Description("测试激活码已过期")]
        ErrActivateExpired = 2005,
        /// <summary>
        /// 系统时间异常 提示用户系统时间不正确 请调整时间
        /// </summary>
        [Description("系统时间异常")]
        ErrSystemTime = 2006,
        /// <summary>
        /// so库未加载
        /// </summary>
        [Description("SO库未加载")]
        ErrNotLoadSo = 3001,
        /// <summary>
        /// so库加载失败
        /// </summary>
        [Description("SO库加载失败")]
        ErrLoadSo = 3002,
        /// <summary>
        /// so库未初始化
        /// </summary>
        [Description("SO库未初始化")]
        ErrNotInitSo = 3003,
        /// <summary>
        /// so库初始化失败
        /// </summary>
        [Description("SO库初始化失败")]
        ErrInitSo = 3004,
		/// <summary>
		/// AI调用识别功能出错
		/// </summary>
		[Description("识别异常")]
		ErrAi = 3005,
        /// <summary>
        /// 调用推荐功能时无识别结果
        /// </summary>
        [Description("无识别记录")]
        ErrNotIdentify = 3006,
        /// <summary>
        /// 识别模型发生错误，主函数错误
        /// </summary>
        [Description("识别模型出错")]
        ErrRecogModel = 3600,
        /// <summary>
        /// 识别模型发生错误，validation发生错误
        /// </summary>
        [Description("识别模型加密库出错")]
        ErrRecogModelValidation = 3601,
        /// <summary>
        /// 识别模型发生错误，加速库发生错误
        /// </summary>
        [Description("识别模型加速库出错")]
        ErrRecogModelAcceleration = 3602,
        /// <summary>
        /// 识别模型发生错误，算法预处理发生了错误
        /// </summary>
        [Description("识别模型预处理阶段出错")]
        ErrRecogModelPreprocess = 3603,
        /// <summary>
        /// 识别模型发生错误，算法后处理发生了错误
        /// </summary>
        [Description("识别模型后处理阶段出错")]
        ErrRecogModelPostprocess = 3604,
        /// <summary>
        /// 识别模型发生错误，传入参数错误
        /// </summary>
        [Description("识别模型传入参数错误")]
        ErrRecogModelParam = 3605,
        /// <summary>
        /// 识别模型发生错误，内存错误 算法初始化时发生内存错误
        /// </summary>
        [Description("识别模型内存错误")]
        ErrRecogModelMemery = 3606,
        /// <summary>
        /// 识别模型发生错误，数据错误 算法模型数据和程序版本不匹配
        /// </summary>
        [Description("识别模型数据错误")]
        ErrRecogModelData = 3607,
        /// <summary>
        /// 识别模型发生错误，调用流程错误 算法调用流程出现错误，可能和代码不一致有关
        /// </summary>
        [Description("识别模型调用流程错误")]
        ErrRecogModelPipiline = 3608,
        /// <summary>
        /// 识别模型发生错误，文件错误 读取文件时发生文件错误
        /// </summary>
        [Description("识别模型文件错误")]
        ErrRecogModelFile = 3609,
        /// <summary>
        /// 识别模型发生错误，传入模型的key为空(模型才需要进行validation)
        /// </summary>
        [Description("识别模型键不存在错误")]
        ErrRecogModelKeyEmpty = 3610,
		/// <summary>
		/// 匹配算法发生错误 匹配算法还没有提取过数据 需要提取数据才能进行匹配
		/// </summary>
		[Description("匹配算法需要同步商品数据")]
		ErrMatchRuleNeedSync = 3801,
		/// <summary>
		/// 匹配算法发生错误 传入参数错误
		/// </summary>
		[Description("匹配算法传入参数错误")]
		ErrMatchRuleParam = 3802,
		/// <summary>
		/// 匹配算法发生错误 内存错误 算法初始化时发生内存错误
		/// </summary>
		[Description("匹配算法内存错误")]
		ErrMatchRuleMemery = 3803,
		/// <summary>
		/// 匹配算法发生错误 数据错误 算法模型数据和程序版本不匹配
		/// </summary>
		[Description("匹配算法数据错误")]
		ErrMatchRuleData = 3804,
		/// <summary>
		/// 匹配算法发生错误 调用流程错误 算法调用流程出现错误，可能和代码不一致有关
		/// </summary>
		[Description("匹配算法调用流程错误")]
		ErrMatchRulePipiline = 3805,
		/// <summary>
		/// 匹配算法发生错误 文件错误 读取文件时发生文件错误
		/// </summary>
		[Description("匹配算法文件错误")]
		ErrMatchRuleFile = 3806,

		/// <summary>
		/// 相机连接异常
		/// </summary>
		[Description("相机异常")]
        ErrCamera = 4001,
		/// <summary>
		/// 图像处理异常
		/// </summary>
		[Description("图像处理异常")]
		ErrImage = 4002,

		/// <summary>
		/// 初始化商品数据 可能是获取设备或者网络接口
		/// </summary>
		[Description("初始化商品数据异常")]
		ErrInitPluData = 5001,
        /// <summary>
        /// 初始化ICON匹配服务
        /// </summary>
        [Description("初始化ICON匹配服务异常")]
        ErrInitIconMatch = 5002,
		/// <summary>
		/// 商品ICON匹配异常
		/// </summary>
		[Description("商品ICON匹配异常")] 
        ErrIconMatch = 5003,
		/// <summary>
		/// 商品不存在 需要刷新匹配库（7天变动一次）
		/// </summary>
		[Description("商品不存在")]
		ErrPluNotExist = 5004,
		/// <summary>
		/// 商品已锁定 只有解锁后才能修改
		/// </summary>
		[Description("商品已锁定")]
		ErrPluLock = 5005,
		/// <summary>
		/// 商品信息修改失败 （如果数据库修改失败也会返回这个值）
		/// </summary>
		[Description("商品信息修改失败")]
		ErrPluSetInfo = 5006,

		/// <summary>
		/// 网路接口异常
		/// </summary>
		[Description("网络异常")]
		ErrNetwork = 6001,
	}
}
