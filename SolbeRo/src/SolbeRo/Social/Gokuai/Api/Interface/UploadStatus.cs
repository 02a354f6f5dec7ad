/*
 * Upload lifecycle states, from NotStarted through Uploading to Completed or Failed.
 */
namespace SolbeRo.Social.Gokuai.Api.Interface
{
    public enum UploadStatus
    {
        NotStarted,
        Starting,
        Uploading,
        Completed,
        Failed
    }
}
