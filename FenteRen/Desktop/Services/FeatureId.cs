/*
 * FeatureId gives one identifier per feature. No member has an explicit value, so each one's
 * integer is its position in the list. Inserting or reordering members changes the numbers of
 * every member after it.
 */
namespace FenteRen.Desktop.Services;

public enum FeatureId
{
    /// <summary>
    /// Blank lines split the list into groups. This first group holds the Arena and Mtgo capture
    /// members.
    /// </summary>
    ArenaCapture,
    ArenaLiveBoard,
    ArenaCollectionIngest,
    ArenaDraftCapture,
    MtgoGameLogCapture,
    MtgoClientLogCapture,
    MtgoMemoryRead,
    MtgoUiaPolling,
    MtgoDraftCapture,

    PanelWinGauge,
    PanelMulligan,
    PanelMana,
    PanelDanger,
    PanelThreatRisk,
    PanelDrawTracker,
    PanelDrawOdds,
    PanelSeenCards,
    PanelArchetype,

    AutoOpenGameStats,
    AutoOpenDeckTracker,
    AutoOpenDraft,
    QuietMode,
    MtgoCollectionAutoSync,
    MtgoDeckAutoSync,
    MtgoDraftLogEnablement,
    AutoUpdate,
    SilentUpdateRestart,
    Presence,
    WinSnapshotLog,
    WinSnapshotUpload,
    DiagnosticsLog,

    MemoryDraftReader,
    UiaDeckCapture,
}
