namespace belbebex.core.ai.api
{
    using System.Collections.Generic;

    /// <summary>
    /// Recognition API implemented by the driver assembly; AiDriverManager creates one instance and
    /// calls Init with the vendor and algorithm version.
    /// </summary>
    public interface IPluAi
    {
        /// <summary>
        /// Initialization flag.
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// The information(Include VendorId and alg version) of current using SDK.
        /// </summary>
        AiSdkInfo SdkInfo { get; }

        #region Generic API

        /// <summary>
        /// Indicate a restart if necessary.
        /// </summary>
        /// <param name="sdkInfo"> Custom SDK information. </param>
        bool Init(AiSdkInfo sdkInfo = null);

        /// <summary>
        /// Open device.
        /// </summary>
        /// <param name="cameraId">Camera ID.</param>
        bool Open(string cameraId = "0");

        /// <summary>
        /// Close device.
        /// </summary>
        bool Close();

        /// <summary>
        /// Bind equipment and tenant, only need to activate once.
        /// </summary>
        /// <param name="serialNumber">Serial number.</param>
        /// <param name="tenant">Tenant for binding.</param>
        /// <param name="device">Device for binding.</param>
        bool Bind(string serialNumber, string tenant, string device);

        /// <summary>
        /// Unbind.
        /// </summary>
        /// <param name="tenant">Tenant.</param>
        /// <param name="serialNumber">Device serial number.</param>
        bool Unbind(string tenant, string serialNumber);

        /// <summary>
        /// Register device with serial number.
        /// </summary>
        /// <param name="serialNumber">Serial number</param>
        void VerifySn(string serialNumber);

        /// <summary>
        /// Get the binding information.
        /// </summary>
        BindInfo GetBindInfo();

        /// <summary>
        /// Analyze and process image.
        /// </summary>
        List<PluMatchInfo> Detect();

        /// <summary>
        /// Mark.
        /// </summary>
        /// <param name="markType">Mark type, indicate how the match result was get.</param>
        /// <param name="pluCode">PLU code.</param>
        /// <param name="pluName">PLU name.</param>
        void Mark(AiConstants.MarkType markType, string pluCode, string pluName, string sessionId);


        /// <summary>
        /// Delete some unrecognized items.
        /// </summary>
        /// <param name="pluCode">PLU code.</param>
        void Discard(string pluCode);


        /// <summary>
        /// Obtain the original camera picture.
        /// </summary>
        /// <returns> Base64 encoded JPEG image. </returns>
        string GetOriginalCameraImage();

        /// <summary>
        /// Obtain the cropped camera picture.
        /// </summary>
        /// <returns> Base64 encoded JPEG image. </returns>
        string GetCroppedCameraImage();

        /// <summary>
        /// The region is in plain integers; DetectRect describes the same x, y, width and height
        /// shape.
        /// </summary>
        void SetDetectArea(int x, int y, int width, int height);

        void ImportTrainedData(string path);

        /// <summary>
        /// The path defaults to empty, not null.
        /// </summary>
        string ExportTrainedData(string path = "");

        void ClearTrainedData();

        /// <summary>
        /// Returns an int status, and matchRule defaults to 0.
        /// </summary>
        int PreLearn(List<PluItem> itemsToLearn, int matchRule = 0);

        bool StartShareData();

        bool CloseShareData();

        //检查是否有模型更新，如果有则根据情况进行重学习或下载模型更新
        int CheckNewModelUpdate();

        //模型更新到最新
        int ModelUpdate();

        /// <summary>
        /// Returned as a string, not a number.
        /// </summary>
        string RelearnEstimatedTime();

        #endregion
    }
}
