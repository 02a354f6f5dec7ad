using QuaneRio.Social;
using QuaneRio.Social.SugarSync.Api;
using QuaneRio.Social.SugarSync.Api.Impl;
using QuaneRio.Social.SugarSync.Api.Interface;
using System;
using Ralbezo.DeviceUtility;
using Spring.Social;




namespace QuaneRio.Social.GoogleDrive.Connect
{
    /// <summary>
    /// Provide a service provider for SugarSync services.服务供应商
    /// </summary>
    public class SugarSyncServiceProvider : ISugarServiceProvider<ISugarSync>, IServiceProvider<ISugarSync>
    {
        private IRefreshTokenHandler _handler;
        private ISugarOperations m_OAuthOperations;

        /// <summary>
        /// Gets the service API.服务API
        /// </summary>
        /// <value>
        /// The service API.</value>
        public SugarSyncTemplate Api { get;private set; }
      /// <summary>
        /// Initializes a new instance of the <see cref="SugarSyncServiceProvider"/> class.
      /// 初始化SugarSyncServiceProvider类的新的实例
      /// </summary>
        /// <param name="handler">The IRefreshAccessTokenHandler that handles the situation in which an access token has expired.处理接口访问凭证过期的接口</param>
        public SugarSyncServiceProvider(IRefreshTokenHandler handler)
        {
            // The handler is passed on to each template so request errors can trigger token
            // refresh.
            this._handler = handler;
            this.Api = null;
            m_OAuthOperations = new SugarSyncOAuth2Operations();
        }

        /// <summary>
        /// Gets the service operations that correspond to OAuth.和OAuth对应的服务操作
        /// </summary>
        /// <value>The service operations that correspond to OAuth.和OAuth对应的服务操作</value>
        public ISugarOperations OAuthOperations
        {
            get
            {
                return m_OAuthOperations;
            }
        }


        /// <summary>
        /// Gets the service API.获取服务的API
        /// </summary>
        /// <param name="accessToken">The access token to use.需要使用的接口访问凭证</param>
        /// <returns>The service API.</returns>
        public ISugarSync GetApi(string accessToken)
        {
            if (null == Api)
            {
                this.Api = new SugarSyncTemplate(this._handler, accessToken);
            }
            return this.Api;
        }
    }
}
