/*
 * Declares delegate signatures for database callbacks; the event handlers follow the .NET pattern
 * of an object sender plus a dedicated event-arguments type.
 */
using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
/// <summary>
/// Unlike the handlers below, this takes a snap context and a result object rather than a sender
/// and event arguments.
/// </summary>
public delegate void AddObjectSnapInfo( ObjectSnapContext context,  ObjectSnapInfo result );

public delegate void BeginInsertEventHandler( System.Object  sender, BeginInsertEventArgs e);

public delegate void BeginWblockBlockEventHandler( System.Object  sender, BeginWblockBlockEventArgs e);

public delegate void BeginWblockEntireDatabaseEventHandler( System.Object  sender, BeginWblockEntireDatabaseEventArgs e);

public delegate void BeginWblockObjectsEventHandler( System.Object  sender, BeginWblockObjectsEventArgs e);

public delegate void BeginWblockSelectedObjectsEventHandler( System.Object  sender, BeginWblockSelectedObjectsEventArgs e);

public delegate void BlockInsertionPointsEventHandler( System.Object  sender, BlockInsertionPointsEventArgs e);

public delegate void EntityAlignmentEventHandler( System.Object  sender, EntityAlignmentEventArgs e);

public delegate void DatabaseIOEventHandler( System.Object  sender, DatabaseIOEventArgs e);
}
