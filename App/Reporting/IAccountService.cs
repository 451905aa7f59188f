/*
 * Declares asynchronous account calls, mostly keyed by a string user identifier, for provider
 * sign-in and linking, game name checks, player type and password changes. Sign-in, registration
 * and sign-out return a nullable UserAccount. None of the calls takes a cancellation token.
 */
using Abstractions;
using Accounts;
using App.Cards;
using FenteRen.Core.Entities.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.Reporting;

public interface IAccountService
{
    Task<UserAccount?> SignInWithProvider(OAuthProvider provider, string providerKey);
    Task<UserAccount?> SignInByToken(string token);
    Task<UserAccount?> RegisterWithProvider(OAuthProvider provider, string providerKey, string email, string displayName);
    Task<UserAccount?> SignOutUser(string userId);
    Task LinkProviderAccount(string userId, OAuthProvider provider, string providerKey, string email, string displayName);
    /// <summary>
    /// Checks three names in one call and returns a tuple of an availability flag and a reason
    /// string.
    /// </summary>
    Task<(bool Available, string Reason)> ValidateGameNames(string userId, string username, string mtgoName, string mtgaName);
    /// <summary>
    /// excludeUserId is optional and defaults to null.
    /// </summary>
    Task<bool> IsUsernameTaken(string username, string? excludeUserId = null);
    /// <summary>
    /// Like GetMtgaNameStatus and CheckGameName, this returns a nullable SimilarUserId, which
    /// ValidateGameNames does not.
    /// </summary>
    Task<(bool Available, string Reason, int? SimilarUserId)> GetGameNameStatus(string userId, string mtgoName);
    Task<(bool Available, string Reason, int? SimilarUserId)> GetMtgaNameStatus(string userId, string mtgaName);
    /// <summary>
    /// The provider comes before userId here, which is the reverse of the order in
    /// CanUnlinkProvider.
    /// </summary>
    Task UnlinkProvider(OAuthProvider provider, string userId);
    Task<(bool Available, string Reason, int? SimilarUserId)> CheckGameName(string userId, string gameName);
    Task<(bool Success, string Message)> SetPlayerType(string userId, PlayerType playerType);
    Task<(bool Success, string Message)> ChangePassword(string userId, string currentPassword, string newPassword);
    Task<IReadOnlyList<CardInfo>> GetLinkedAccounts(string userId);
    Task<(bool Success, string Message)> CanUnlinkProvider(string userId, OAuthProvider provider);
}
