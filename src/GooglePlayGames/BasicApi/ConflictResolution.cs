namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Function for re-encrypting data.
    /// This encryption function can say which keys they are using to
    /// encrypt a particular data blob.  Sometimes it may need to use
    /// multiple keys, if the data is the result of merging more than one
    /// version of the data.
    /// </summary>
    /// <param name="encrypt">If set to <c>true</c>, encrypt.  Otherwise, decrypt.
    /// The caller indicates whether they want to encrypt or decrypt the data.</param>
    /// <param name="data">Data to encrypt or decrypt.</param>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
