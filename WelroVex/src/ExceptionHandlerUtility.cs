/*
 * Routes migration exceptions: a ZwException gets the context's LogMedia through Notify and is
 * rethrown only when Notify returns Rethrow, while any other exception is logged by message and
 * thrown again.
 */
using System;
using ZwBase;

namespace WelroVex {
	public static class ExceptionHandlerUtility {
		public static void HandleSysException( ZaldeLixMigrateContext ctx, Exception ex ) {
			if( null == ex ) {
				return;
			}

			ZwException zEx = ex as ZwException;
			if( null != zEx ) {
				HandleZwException( ctx, zEx );
			}
			else {
				ctx.LogMedia.RecordError( ex.Message );

				throw ex;
			}
		}

		public static void HandleZwException( ZaldeLixMigrateContext ctx, ZwException ex ) {
			if( null == ex ) {
				return;
			}

			if( ExceptionResult.Rethrow == ex.Notify( ctx.LogMedia ) ) {
				ex.Rethrow();
			}
		}
	}
}
