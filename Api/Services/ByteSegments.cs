/*
 * Groups eight byte arrays in one record; equality compares array references, not contents.
 */
namespace Api.Services;

public record ByteSegments(byte[] Segment1, byte[] Segment2, byte[] Segment3, byte[] Segment4, byte[] Segment5, byte[] Segment6, byte[] Segment7, byte[] Segment8);
