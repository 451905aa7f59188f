/*
 * Carries one card search's text and optional filters as an immutable value.
 */
using FenteRen.Core.Entities.Enums;

namespace App.Cards;

public sealed record CardQuery(
    string SearchText,
    int PageSize = 20,
    MtgFormat? Format = null,
    byte Sort = 0,
    bool IncludeSideboard = true,
    int? MinCmc = null,
    int? MaxCmc = null);
