/*
 * Reporting enums with positional member names and explicit values from zero, so default(T) for
 * each of them is Option0.
 */
namespace Reporting
{
    public enum SortOrder
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
    }

    public enum ViewMode
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
    }

    public enum ExportFormat
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
    }

    public enum ReportCategory
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
        Option6 = 6,
        Option7 = 7,
        Option8 = 8,
        Option9 = 9,
        Option10 = 10,
        Option11 = 11,
        Option12 = 12,
        Option13 = 13,
        Option14 = 14,
        Option15 = 15,
    }

    public enum PaymentState
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
    }

    public enum NotificationLevel
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        /// <summary>
        /// Error, Warning and Info follow the options as 5, 6 and 7, so ordering by value puts
        /// Error below Info; a test such as level &gt;= Warning matches Warning and Info but not
        /// Error.
        /// </summary>
        Error = 5,
        Warning = 6,
        Info = 7,
    }

    public enum ThemeChoice
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
    }

    public enum LogSeverity
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Option4 = 4,
        Option5 = 5,
        Option6 = 6,
        Option7 = 7,
        /// <summary>
        /// Critical, at 8, is the highest value in LogSeverity, so value comparisons rank it above
        /// every option.
        /// </summary>
        Critical = 8,
    }
}
