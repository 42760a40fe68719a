/// <summary>
/// One row of the server control table (ServerControl): a switch the server side sets, by id.
/// </summary>
public struct ServerControl
{
	public int ID;
	public int Value;
}
