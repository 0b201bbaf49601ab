/*
 * Names the two outer join directions, left and right.
 */
using Jalvarix.Lanvotor.Tools;

namespace Jalvarix.Lanvotor.KanDb {
    public enum JoinTypes {
        LeftOuterJoin,RightOuterJoin
    }
}
