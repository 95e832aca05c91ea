/*
 * Callback type that takes an encrypt flag and bytes and returns the resulting bytes.
 */
namespace GooglePlayGames.BasicApi
{
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
