namespace CmdEditProgram
{
    public interface ILANFunctionValueObject
    {
        /// <summary>
        /// メッセージからLAN機能の値オブジェクトに変換する
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        LANFunctionValueObject ConvertLANFunctionValueObject(string message);
    }
}
