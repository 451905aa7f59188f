/*
 * Holds one account activity entry as a record. Every property except UserId stays settable after
 * construction, and Role and Status are nullable, so an entry may carry neither.
 */
using System;
using Abstractions;

namespace Catalog {
  public record AccountActivity ( int Id, string UserId, string Action, string Target, AccountRole? Role, AccountStatus? Status, string Comment ) {
    public int Id { get; set; } = Id;
    public string UserId { get; init; } = UserId;
    public string Action { get; set; } = Action;
    public string Target { get; set; } = Target;
    public AccountRole? Role { get; set; } = Role;
    public AccountStatus? Status { get; set; } = Status;
    public string Comment { get; set; } = Comment;
  }
}
