// Stand-in for the host CAD program's API: the host-wide enums of connections and details.
namespace Tekla.Structures
{
    public enum PositionTypeEnum { MIDDLE_PLANE, BOX_PLANE, COLLISION_PLANE, GUSSET_PLANE }

    public enum AutoDirectionTypeEnum { AUTODIR_NA, AUTODIR_BASIC, AUTODIR_GLOBAL_Z, AUTODIR_GLOBAL_Y, AUTODIRECTION_OFF, AUTODIRECTION_JOINT_AXIS }

    public enum DetailTypeEnum { END, INTERMEDIATE, INTERMEDIATE_REVERSE }
}
