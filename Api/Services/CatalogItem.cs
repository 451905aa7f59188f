/*
 * Carries seven string fields for one catalog entry; as a record, instances compare by value.
 */
namespace Api.Services;
public record CatalogItem(string Title, string Subtitle, string Summary, string Footer, string Caption, string Link, string ImageUrl);
