/*
 * Review comment interface over IReviewComment, identified by its GUID; new builds
 * ReviewCommentClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("EBB73970-A3ED-46BE-B332-44D7334BD732"), CoClass(typeof(ReviewCommentClass)), TypeLibType((short) 2)]
    public interface ReviewComment : IReviewComment
    {
    }
}
