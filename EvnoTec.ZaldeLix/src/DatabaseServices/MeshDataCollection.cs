/*
 * Bundles four collections that describe a mesh (vertex points, face integers, entity colors and
 * material ids) in one value type. Outside this assembly the constructor is the only way to store
 * them. Each property setter accepts only the value already held and throws Runtime.Exception for
 * anything else, so the contents stay fixed after construction. A default-constructed instance
 * holds null in all four fields.
 */
using System;
using Geometry = EvnoTec.ZaldeLix.Geometry;
using Colors = EvnoTec.ZaldeLix.Colors;
using Runtime = EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// MeshDataCollection
  /// </summary>
  public struct MeshDataCollection
  {
    internal Colors.EntityColorCollection colorArray;
    internal Geometry.Int32Collection faceArray;
    internal ObjectIdCollection materialIdArray;
    internal Geometry.Point3dCollection vertexArray;

    public MeshDataCollection(Geometry.Point3dCollection pts, Geometry.Int32Collection faces, Colors.EntityColorCollection colors, ObjectIdCollection materialIds)
    {
      faceArray = faces;
      materialIdArray = materialIds;
      vertexArray = pts;
      colorArray = colors;
    }

    public ObjectIdCollection MaterialIdArray
    {
      get
      {
        return materialIdArray;
      }
      set
      {
        // Compared with !=: assigning the value already held does nothing, and any other value
        // throws, including null when a collection is stored.
        if (value != materialIdArray)
          throw new Runtime.Exception();
      }
    }

    public Geometry.Int32Collection FaceArray
    {
      get
      {
        return faceArray;
      }
      set
      {
        if (value != faceArray)
          throw new Runtime.Exception();
      }
    }

    public Geometry.Point3dCollection VertexArray
    {
      get
      {
        return vertexArray;
      }
      set
      {
        if (value != vertexArray)
          throw new Runtime.Exception();
      }
    }

    public Colors.EntityColorCollection ColorArray
    {
      get
      {
        return colorArray;
      }
      set
      {
        if (value != colorArray)
          throw new Runtime.Exception();
      }
    }
  }
}
