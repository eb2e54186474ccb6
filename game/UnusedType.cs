/// <summary>
/// Internal class with no fields, members or behaviour.
/// </summary>
internal class UnusedType {
}
