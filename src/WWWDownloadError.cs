/// <summary>
/// Download outcomes, with None meaning no error, followed by CRC-related variants.
/// </summary>
public enum WWWDownloadError
{
    None,
    AutoCRC_Retry, // 자동 재시도
    CRC_Error,
    CRC_Error_But_Write,
}
