/*
 * Packages an entity together with the points, vectors and subentity paths of an alignment pick as
 * event arguments. Every value is set by the public constructor. Afterwards only the direction and
 * the closest point can be reassigned.
 */
using System;
using EvnoTec.ZaldeLix.Geometry;
using System.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- EntityAlignmentEventArgs.cs 
    //-----------------------------------------------------------------------------
    public class EntityAlignmentEventArgs: EventArgs
    {
        #region Constructor

        /// <summary>
        /// Stores each argument as given. The path array is kept by reference, not copied, so later
        /// changes the caller makes to it show through GetPickedEntities.
        /// </summary>
        public EntityAlignmentEventArgs(Entity Entity,
                                      Point3d PickPoint,
                                      Vector3d Normal,
                                      Point3d ClosestPoint,
                                      Vector3d Direction,
                                      FullSubentityPath[] Path)
        {
            m_pEnt = Entity;
            m_pickPt = PickPoint;
            m_normal = Normal;
            m_closestPt = ClosestPoint;
            m_direction = Direction;
            m_pickedEntities = Path;
        }

        /// <summary>
        /// Being private, this constructor keeps code outside the class from creating instances
        /// without supplying the values.
        /// </summary>
        private EntityAlignmentEventArgs()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the stored array itself, so callers share one instance, and the result is null
        /// if null was passed to the constructor.
        /// </summary>
        public FullSubentityPath[] GetPickedEntities()
        {
            return m_pickedEntities;
        }

        private Entity m_pEnt;
        private Point3d m_pickPt;
        private Vector3d m_normal;
        private Point3d m_closestPt;
        private Vector3d m_direction;
        private FullSubentityPath[] m_pickedEntities;
        #endregion

        #region Properties
        /// <summary>
        /// Direction and ClosestPoint have setters; Normal, PickPoint and Entity stay as the
        /// constructor set them.
        /// </summary>
        public Vector3d Direction
        {
            get
            {
                return m_direction;
            }
            set
            {
                m_direction = value;
            }
        }
       public Point3d ClosestPoint 
        { 
            get
            {
                return m_closestPt;
            }
            set
            {
                 m_closestPt = value;
            }
        }

       public Vector3d Normal
       { 
           get
           {
               return m_normal;
           }
       }

       public Point3d PickPoint 
       {
           get
           {
               return m_pickPt;
           }
       }

       public Entity Entity 
       {
           get
           {
               return m_pEnt;
           }
       }

       #endregion

    }
}
