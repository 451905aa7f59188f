/*
 * Pairs a named float value with its unit string; equality compares all three fields.
 */
namespace Api.Services;
public record Measurement(string Name, float Value, string Unit);
