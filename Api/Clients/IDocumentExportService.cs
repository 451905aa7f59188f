/*
 * Declares export operations keyed by a document identifier and a PaymentState. Three asynchronous
 * calls return byte arrays, a synchronous call returns a file name for the same pair, and
 * ClearExport takes only the identifier.
 */
using Reporting;
using System.Threading;
using System.Threading.Tasks;

namespace Api.Clients;

public interface IDocumentExportService
{
    Task<byte[]> ExportDocument(int documentId, PaymentState state, CancellationToken cancellationToken = default);
    Task<byte[]> ExportDocumentBytes(int documentId, PaymentState state, CancellationToken cancellationToken = default);
    string GetExportFileName(int documentId, PaymentState state);
    Task<byte[]> ExportDocumentStream(int documentId, PaymentState state, CancellationToken cancellationToken = default);
    void ClearExport(int documentId);
}
