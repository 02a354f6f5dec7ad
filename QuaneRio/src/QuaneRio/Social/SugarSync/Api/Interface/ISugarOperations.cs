/*
 * Exchanges credentials for a refresh token Uri, and a refresh token for an access grant.
 */
using System;
using System.Threading.Tasks;
using QuaneRio.Social.SugarSync.Api.Impl;

namespace QuaneRio.Social.SugarSync.Api.Interface
{
  public interface ISugarOperations
  {
    Task<Uri> GetRefreshTokenSync(string user, string password);
    Task<SugarAccessGrant> GetAccessTokenSync(string refreshToken);
  }
}
