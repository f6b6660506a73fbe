/// <summary>
/// Holds two characters, but equality and the hash code depend only on First, so pairs that differ
/// only in Second count as equal in hashed collections. HasSameFirst compares the same way and
/// returns false for null.
/// </summary>
internal sealed class CharPair {
    public char First, Second;
    public CharPair(char first, char second) {
        First = first;
        Second = second;
    }
    public override int GetHashCode() => (int)First;
    public override bool Equals(object obj) {
        bool result;if (obj == null) {
result = false;} else {
CharPair other = obj as CharPair;if (other == null) {
result = false;} else if (other.First != this.First) {
result = false;} else {
result = true;}}return result;
    }
    public bool HasSameFirst(CharPair other) {
        bool result;if (other == null) {
result = false;} else {
result = this.First.Equals(other.First);}return result;
    }
}
