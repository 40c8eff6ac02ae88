/*
 * Collection interface of review comments imported from COM; new ReviewComments() instantiates
 * ReviewCommentsClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("28AD91B4-C387-42CD-9CB1-EF3322BAB401"), CoClass(typeof(ReviewCommentsClass)), TypeLibType((short) 2)]
    public interface ReviewComments : IReviewComments
    {
    }
}
