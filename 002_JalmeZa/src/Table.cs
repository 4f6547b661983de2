/*
 * Abstract base that passes Entity's request helpers on to table classes and adds no members.
 */
namespace JalmeZa {
	public abstract class Table : Entity {
        public Table() {
        }
	}
}
