internal interface gfs
{
}
