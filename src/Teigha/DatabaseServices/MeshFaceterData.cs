/*
 * Holds a set of faceting parameters: two deviation values, a grid ratio, a maximum edge length,
 * three grid counts and a mesh type code. Each property reads or writes its field directly with no
 * validation. The fields are internal, so assembly code can also fill or read them without going
 * through the properties.
 */
using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.GraphicsInterface;

namespace Teigha.DatabaseServices
{
    public struct MeshFaceterData
    {
      #region Private members

      internal Double                    devNormal;
      internal Double                    devSurface;
      internal Double                    gridRatio;
      internal Double                    maxEdgeLength;
      internal UInt16                    maxGrid; 
      internal UInt16                    minUGrid; 
      internal UInt16                    minVGrid;
      internal Int16                     meshType;

      #endregion

      #region Public interface

      /// <summary>
      /// The argument order differs from the field order: surface deviation comes first and normal
      /// deviation second. Keep calls in this order, because swapping the two compiles silently. A
      /// default-constructed value leaves every field at zero instead.
      /// </summary>
      public MeshFaceterData(
        Double surface, Double normal, 
        Double gRatio, Double eLength, 
        UInt16 numGrid,UInt16 uGrid, UInt16 vGrid,
        Int16 mType)
      {
        devSurface    = surface;           
        devNormal     = normal;
        gridRatio     = gRatio;
        maxEdgeLength = eLength;
        maxGrid       = numGrid;
        minUGrid      = uGrid;
        minVGrid      = vGrid;
        meshType      = mType;
      }

      public Double FaceterDevSurface
      {
        get { return devSurface; } 
        set { devSurface = value; }
      }

      public Double FaceterDevNormal
      {
        get { return devNormal; }
        set { devNormal = value; }
      }

      public Double FaceterGridRatio
      {
        get { return gridRatio; }
        set { gridRatio = value; }
      }

      public Double FaceterMaxEdgeLength
      {
        get { return maxEdgeLength; }
        set { maxEdgeLength = value; }
      }

      public UInt16 FaceterMaxGrid
      {
        get { return maxGrid; }
        set { maxGrid = value; }      
      }

      public UInt16 FaceterMinUGrid
      {
        get { return minUGrid; }
        set { minUGrid = value; }
      }

      public UInt16 FaceterMinVGrid
      {
        get { return minVGrid; }
        set { minVGrid = value; }
      }

      public Int16 FaceterMeshType
      {
        get { return meshType; }
        set { meshType = value; }
      }

      #endregion
    };
}
