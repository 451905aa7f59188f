/*
 * Declares asynchronous blob operations keyed by a string blob name: two upload variants that
 * return a string, a size query, a download that returns a string and an existence check. Each
 * call accepts a cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IBlobStorage
{
    Task<string> UploadBlob(string blobName, long length, string contentType, CancellationToken cancellationToken = default);

    Task<string> UploadBlobOverwrite(string blobName, long length, string contentType, CancellationToken cancellationToken = default);

    Task<long> GetBlobSize(string blobName, CancellationToken cancellationToken = default);

    Task<string> DownloadBlob(string blobName, CancellationToken cancellationToken = default);

    Task<bool> BlobExists(string blobName, CancellationToken cancellationToken = default);
}
