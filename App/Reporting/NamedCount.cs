namespace App.Reporting;


//! Class for the named count
public record NamedCount(string Name, int Count);
