namespace CloudClipboardLib.Services.Netffice
{
    /// <summary>
    /// Reports upload progress as bytes sent out of the total.
    /// </summary>
    public delegate void MelleVanUploaderProgressCallBack(long total, long uploaded);
}
