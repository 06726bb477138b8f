namespace ixrarix.mte.geometry {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// How the builder treats geometry it cannot use as given: Permissive skips it with a warning.
/// </summary>
public enum Creation {
  Permissive = 1
}

/// <summary>
/// Whether the builder glues nearby vertices of neighbouring spaces together.
/// </summary>
public enum GlueMode {
  Skip = 0
}

/// <summary>
/// Tag of a face or body in the geometry engine; get_facet_info takes it.
/// </summary>
public enum Face {
}

public enum GlazingMethod {
}

}
