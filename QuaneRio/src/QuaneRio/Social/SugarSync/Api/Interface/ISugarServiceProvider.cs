/*
 * Provider exposing token operations and building an API binding from an access token.
 */
using System;
using Spring.Social;

namespace QuaneRio.Social.SugarSync.Api.Interface
{
  public interface ISugarServiceProvider<T> : IServiceProvider<T> where T : IApiBinding
  {
    ISugarOperations OAuthOperations { get; }
    T GetApi(string accessToken);
  }
}
