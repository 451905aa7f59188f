namespace Abstractions;

using System.Collections.Generic;
using Api.Services;

/// <summary>
/// Immutable snapshot of a complete layout state.
/// </summary>
public sealed record LayoutSnapshot(
    RandomState Root,
    IReadOnlyList<LexerTables> Items,
    IReadOnlyDictionary<int, Offer> Bindings,
    int ColumnCount,
    IReadOnlyList<int> ColumnWidths,
    IReadOnlyList<int> RowHeights,
    int Gutter,
    int Spacing,
    int Margin,
    LayoutOptions Options,
    LayoutMetrics Metrics,
    long Version,
    int Flags,
    IReadOnlyDictionary<(int, int), CellStyle> Styles,
    IReadOnlyList<RowDefinition> Rows,
    IReadOnlyList<ColumnDefinition> Columns,
    IReadOnlyList<ViewRegion> Regions);
