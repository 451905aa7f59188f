/*
 * Declares an asynchronous recognition contract: every method takes image bytes and a cancellation
 * token, some also a report category, an optional share kind or a confidence callback, and each
 * returns either segmented bytes or a raw byte array.
 */
using Reporting;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Api.Services;

public interface IRecognizer
{
	Task<ByteSegments> RecognizeAsync(byte[] image, ShareKind? kind = null, CancellationToken cancellationToken = default(CancellationToken));

	Task<byte[]> RecognizeWithProfileAsync(byte[] image, ReportCategory category, CancellationToken cancellationToken = default(CancellationToken));

	Task<byte[]> RecognizeBytesAsync(byte[] image, CancellationToken cancellationToken = default(CancellationToken));

	Task<byte[]> RecognizeDefaultAsync(byte[] image, CancellationToken cancellationToken = default(CancellationToken));

	Task<byte[]> RecognizeWithOptionsAsync(byte[] image, ReportCategory category, ShareKind? kind = null, CancellationToken cancellationToken = default(CancellationToken));

	/// <summary>
	/// The default body ignores its arguments and completes at once with null, so implementations
	/// that do not override it hand callers a null array.
	/// </summary>
	Task<byte[]> RecognizeWithConfidenceAsync(byte[] image, Func<byte[], CancellationToken, Task<float>> hypothesisConfidence = null, CancellationToken cancellationToken = default(CancellationToken))
	{
		return Task.FromResult<byte[]>(null);
	}
}
