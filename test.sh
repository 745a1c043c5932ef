sh run.sh
passed=0 failed=0
sql() { su postgres -c "psql -qtAc \"$1\""; }
visit() { sql "truncate PageView"; curl -s --retry 60 --retry-delay 1 "localhost:8080/Index.aspx?$1"; }
check() { if [ "$2" = "$3" ]; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL $1: $2"; fi; }
visit "cpg=http://shop.example/a&ppg=http://shop.example/b&userid=7&user=li&usertype=2&seestoreid=9"
check full "$(sql "select * from PageView")" "http://shop.example/a||http://shop.example/b||li@2|127.0.0.1|||7|9|0|0"
visit "cpg=http://other.example/a"
check other "$(sql "select count(*) from PageView")" 0
visit "cpg=http://shop.example/c&seestoreid=x"
check nonnumeric "$(sql "select TjUserName, TJSeeStoreId from PageView")" "|0"
pkill -f fastcgi-mono-server4; nginx -s stop -c $PWD/nginx.conf
echo "$passed passed, $failed failed"
[ $failed = 0 ]
