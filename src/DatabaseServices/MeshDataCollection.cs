/*
 * Bundles the vertex, face, color and material-id collections that describe a mesh, stored as the
 * constructor receives them. Each public setter accepts only the collection already stored and
 * throws Teigha.Runtime.Exception for any other, so the four fields cannot be replaced through the
 * public properties after construction.
 */
using Teigha.Colors;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    public struct MeshDataCollection
    {
        /// <summary>
        /// Internal code can write these fields directly; the public setters cannot change them.
        /// </summary>
        internal Teigha.Colors.EntityColorCollection colorArray;

        internal Teigha.Geometry.Int32Collection faceArray;

        internal Teigha.DatabaseServices.ObjectIdCollection materialIdArray;

        internal Teigha.Geometry.Point3dCollection vertexArray;

        public MeshDataCollection(Teigha.Geometry.Point3dCollection pts, Teigha.Geometry.Int32Collection faces, Teigha.Colors.EntityColorCollection colors, Teigha.DatabaseServices.ObjectIdCollection materialIds)
        {
            faceArray = faces;
            materialIdArray = materialIds;
            vertexArray = pts;
            colorArray = colors;
        }
        public Teigha.DatabaseServices.ObjectIdCollection MaterialIdArray
        {
            get
            {
                return materialIdArray;
            }
            set
            {
                // Assigning the stored collection back is a no-op; on a default value every field
                // is null, so only null is accepted there.
                if (value != materialIdArray) throw new Teigha.Runtime.Exception();
            }
        }

        public Teigha.Geometry.Int32Collection FaceArray
        {
            get
            {
                return faceArray;
            }
            set
            {
                if (value != faceArray) throw new Teigha.Runtime.Exception();                                    
            }
        }

        public Teigha.Geometry.Point3dCollection VertexArray
        {
            get
            {
                return vertexArray;
            }
            set
            {
                if (value != vertexArray) throw new Teigha.Runtime.Exception();
            }
        }

        public Teigha.Colors.EntityColorCollection ColorArray
        {
            get
            {
                return colorArray;
            }
            set
            {
                if (value != colorArray) throw new Teigha.Runtime.Exception();
            }
        }
    }
}
